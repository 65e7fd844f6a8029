/*
 * Records drag-and-drop selections into shared PlayerInfo fields when this object's trigger
 * collider meets another object. OnTriggerEnter reads the UGUIDrag UID of both objects. When this
 * object is off x = 0 in its parent, its own UID becomes SelectPubID, and a target UID from 100 to
 * 499 becomes SelectDeskPubID. Target UIDs 500–502 then set SelectTeamID, and 503–516 set
 * SelectEquipID. Both objects must carry a UGUIDrag component, because UID is read from each
 * without a check.
 */
using UnityEngine;

public class ColliderEvent : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        int UIDtarget = 0;
        // Only when this object's local x is non-zero are the pub and desk fields written; at
        // exactly x = 0 only the switch below runs.
        if (this.transform.localPosition.x != 0)
        {
            PlayerInfo.SelectPubID = this.GetComponent<UGUIDrag>().UID;
            UIDtarget = other.GetComponent<UGUIDrag>().UID;
            if (UIDtarget >= 100 && UIDtarget < 500)
            {
                // Maps the 100–499 range to a zero-based desk index, e.g. UID 103 gives
                // SelectDeskPubID 3; UIDs outside the range leave the field unchanged.
                PlayerInfo.SelectDeskPubID = UIDtarget - 100;
            }
        }

        // The value stored is the UID itself, so SelectTeamID ends in 500–502 and SelectEquipID in
        // 503–516; any unlisted UID changes nothing.
        switch (other.GetComponent<UGUIDrag>().UID)
        {
            case 500:
                PlayerInfo.SelectTeamID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 501:
                PlayerInfo.SelectTeamID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 502:
                PlayerInfo.SelectTeamID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 503:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 504:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 505:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 506:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 507:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 508:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 509:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 510:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 511:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 512:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;

            case 513:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;
            case 514:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;
            case 515:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;
            case 516:
                PlayerInfo.SelectEquipID = other.GetComponent<UGUIDrag>().UID;
                break;
        }
    }

    /// <summary>
    /// Leaving a trigger does nothing, so the selection fields keep their last values.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
    }
}
