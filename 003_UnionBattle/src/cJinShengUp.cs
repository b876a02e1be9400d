/*
 * Holds old and new values, as strings, for guzhi and for user and equipment attack, defence and
 * life, plus the showUser flag.
 */
using UnityEngine;

public class cJinShengUp
{
    public string guzhiOld;
    public string guzhiNew;
    public string userOldAttack;
    public string userNewAttack;
    public string userOldDefence;
    public string userNewDefence;
    public string userOldLife;
    public string userNewLife;
    public string equipOldAttack;
    public string equipNewAttack;
    public string equipOldDefence;
    public string equipNewDefence;
    public string equipOldLife;
    public string equipNewLife;
    public bool showUser;

}
