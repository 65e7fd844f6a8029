/*
 * Unity component holding a single public integer, BattleID, for other scripts to read.
 */
using UnityEngine;

public class CombatNudeVaule : MonoBehaviour {

    public int BattleID;
}
