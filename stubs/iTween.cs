// Stand-in for the iTween animation library: animates nothing.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum LoopType
    {
        loop
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>
    /// Does nothing; iTween would rotate the object.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
    }
}
