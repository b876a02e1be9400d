using UnityEngine;
/// <summary>
/// UI文本显示时间轴命令
/// </summary>
public class BCCreateText : BattleCommand
{
	/// <summary>
	/// 文本对象名
	/// </summary>
	public string Text;
	

	public BCCreateText()
	{

	}

	public override void Execute()
	{
		// The object name joins the text with the id.
		SpriteText text = ComUICtrl.CreatText(Timeline.Parent, Position, Text + ObjectId, Text, Color,
			FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, textMaxLength:100);
        
        text.transform.localScale = Scale;
        text.transform.Rotate(-BattleField.RotationX, 0, 0);
        // Skipping the fade-in and forcing a white outline makes the text readable straight away.
        text.GetComponent<FadeIn>().FadeInTime = 0;
        ((Renderer)text.GetComponent("MeshRenderer")).material.SetColor("_OLColor", Color.white);
		Timeline.RegistObject(ObjectId, text.gameObject);
	}
}
