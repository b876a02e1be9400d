/*
 * Creates a number sprite showing Number from the ImageNum texture set named by TextureName, sizes
 * it per texture set, and registers it under ObjectId.
 */
using UnityEngine;

public class BCCreateNumber : BattleCommand
{
	public string TextureName;
	public string Number;

	public BCCreateNumber()
	{
	}

	public override void Execute()
	{
		// Digit size defaults to 35. NormalAttack uses 25; BuffNum, DebuffNum and RedNum use 20;
		// any other name keeps 35.
		int size = 35;

		if (TextureName == "NormalAttack")
		{
			size = 25;
		}
		else if (TextureName == "CriticalAttack")
		{
			size = 35;
		}
        else if (TextureName == "Number_09")
        {
            size = 35;
        }
		else if (TextureName == "TiaoZhan")  //跳占
		{
			size = 35;
		}
		else if (TextureName == "BuffNum")
		{
			size = 20;
		}
		else if (TextureName == "DebuffNum")
		{
			size = 20;
		}
        else if (TextureName == "RedNum")
        { 
            size=20;
        }

		NumberSprite num = ComUICtrl.CreateNumSprite(Timeline.Parent, Position, "ImageNum/" + TextureName, size, NumberSprite.Align.Center);
		num.transform.localScale = Scale;
		num.transform.Rotate(-BattleField.RotationX, 0, 0);
		num.name = TextureName + ObjectId;
		num.SetNumber(Number);
        num.SetFadeInTime(0);

        // Only RedNum gets the shader named myShader/Yellow, applied after the sprite and its
        // number already exist.
        if (TextureName == "RedNum")
        {
            num.SetShader("myShader/Yellow");
        }
        Timeline.RegistObject(ObjectId, num.gameObject);
	}

}
