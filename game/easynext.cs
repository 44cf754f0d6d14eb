/*
 * Loads the scene at build index level as soon as anything enters this object's trigger.
 */
using UnityEngine;

public class easynext : MonoBehaviour {

    public int level;
    void OnTriggerEnter()
    {
        Application.LoadLevel(level);
    }

    public void  Main (){}}
