/*
 * Returns inclusive random integers from a System.Random that is seeded anew on each call with
 * four cryptographic random bytes, and keeps the last result plus 123456 in Rondomnum.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;

public class RandomNumber : MonoBehaviour
{
    public static int Rondomnum = 0;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    //随机一个数字
    private static int GetRandomSeed()
    {
        byte[] bytes = new byte[4];
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        rng.Dispose();
        return BitConverter.ToInt32(bytes, 0);
    }

    public int Random(int NumMin, int NumMax)
    {
        int num = 0;

        {
            System.Random random2 = new System.Random(GetRandomSeed());
            // Next excludes its upper bound, so adding 1 makes NumMax reachable; Random(1, 6)
            // returns values from 1 to 6.
            num = random2.Next(NumMin, NumMax + 1);
            Rondomnum = num + 123456;
            return num;
        }
    }
}
