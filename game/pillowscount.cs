/*
 * Caches the quest component found on questbox into st during Awake.
 */
using UnityEngine;

public class pillowscount : MonoBehaviour
{
    public GameObject questbox;
    public int pressed;
    public quest st;
    public int pillowsnumber;

    void Awake()
    {
        this.st = (quest)this.questbox.GetComponent(typeof(quest));
    }

}
