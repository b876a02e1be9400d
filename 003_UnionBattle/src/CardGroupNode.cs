/// <summary>
/// Shows the card's final attack, defence and HP from CalAttribute.getAttrSum, each after an orange
/// label. A value is green when it exceeds the card's raw stat and white otherwise.
/// </summary>
internal class CardGroupNode : WuJiangChooseNode
{
	protected override void UpdateCtrl()
	{
		base.UpdateCtrl();
		string tIAOZHAN_ORANGE = MLString.TIAOZHAN_ORANGE;
		string text = "[#ffffff]";
		if (cardInfo != null)
		{
			int attrSum = CalAttribute.getAttrSum(cardInfo, "AttackAndAdd");
			int attrSum2 = CalAttribute.getAttrSum(cardInfo, "DefenceAndAdd");
			int attrSum3 = CalAttribute.getAttrSum(cardInfo, "HPAndAdd");
			gong.Text = tIAOZHAN_ORANGE + MLString.GONG_1 + " " + ((attrSum > cardInfo.Attack) ? "[#00ff00]" : text) + attrSum;
			fang.Text = tIAOZHAN_ORANGE + MLString.FANG_1 + " " + ((attrSum2 > cardInfo.Defence) ? "[#00ff00]" : text) + attrSum2;
			xue.Text = tIAOZHAN_ORANGE + MLString.XUE_1 + " " + ((attrSum3 > cardInfo.HP) ? "[#00ff00]" : text) + attrSum3;
		}
	}
}
