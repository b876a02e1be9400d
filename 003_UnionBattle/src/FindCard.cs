/*
 * Shows one card or equipment piece together with a lock sprite, then turns the object around once
 * it has been found. Init records the find value, builds the matching card view, adds the lock
 * and, when find is 0, rotates the object 180 degrees about y. That rotation reverses the depth
 * order of the card (local z -0.1) and the lock (local z +0.1). UpdateData later spins it back
 * once a positive find arrives.
 */
using UnityEngine;

public class FindCard : MonoBehaviour {

    private Goblin cardBack;
    private MonoBehaviour card;
    /// <summary>
    /// Zero means not yet found; UpdateData acts only on the change from zero to a positive value.
    /// </summary>
    int find;

    public void Init( int find,int cardID,int type )
    {
        this.find = find;
        // Type 1 builds a card and type 3 builds equipment; any other type gets only the lock.
        if (type == 1)
        {
            createCard(cardID);
        }
        else if (type == 3)
        {
            createEquip(cardID);
        }
        createLock();
        if (find == 0)
        {
            transform.Rotate(0, 180, 0);
        }
        
    }

    void createLock( ) {
        cardBack = Goblin.CreateSimple(gameObject.transform, new Vector3(0, 0, 0.1f), "RenWu/Lock", null);
        cardBack.transform.localScale = new Vector3(0.9066667f, 0.75907f, 1);
    }
    void createCard( int cardID ) {

        // Unknown card IDs fall back to 10001, so the dictionary read below does not throw.
        if (!GameDataMng.GameInfo.CardAllInfo.ContainsKey(cardID))
        {
            cardID = 10001;
        }
        CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[cardID];
        CardCommon cCard = ComUICtrl.CreateComponent<CardCommon>(gameObject.transform, new Vector3(0, 0, -0.1f));

        // 赋值
        cCard.Init(GameInfoHelp.getOneCardInfo(card),false,false);
        
        cCard.transform.localScale = new Vector3(0.72f, 0.72f, 1);
        this.card = cCard;
    }

    void createEquip(int equipID)
    {
        // There is no fallback here, so an unknown equipment ID throws KeyNotFoundException.
        EquipOrgAttr equip = GameDataMng.GameInfo.Equip[equipID];
        EquipCommon cEquip = ComUICtrl.CreateComponent<EquipCommon>(gameObject.transform, new Vector3(0, 0, -0.1f));
        cEquip.Init(GameInfoHelp.GetOneEquipInfo(equip), false, false);
        
        cEquip.transform.localScale = new Vector3(0.72f, 0.72f, 1);
        this.card = cEquip;
    }

    public void UpdateData( int find) {


        // Init already turned an unfound item by 180, so this extra 180 over 0.5 s completes a
        // full turn.
        if (this.find == 0 && find > 0)
        {
            this.find = find;
            iTween.RotateAdd(gameObject, iTween.Hash("y", 180, "time", 0.5f,
                            "easetype", iTween.EaseType.linear));
        }
    }

    void showCard()
    {
        MyDebug.Log("showCard");
        cardBack.gameObject.SetActive(false);
        iTween.RotateAdd(card.gameObject, iTween.Hash("y", 90, "time", 0.5f));
    }
}
