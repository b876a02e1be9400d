/*
 * Plays a title intro in timed steps. A ring sprite drops from above while fading in, swells to
 * 1.6x and then shrinks back. The start of the shrink tween calls onQuanScaleSmaller. That method
 * spawns three text sprites: the centre one fades and scales in, and the other two slide in from
 * opposite sides. When the centre scale-in completes, onAllComplete calls EndAction with no null
 * check, so the owner must assign EndAction before the sequence ends.
 */
using System;
using UnityEngine;

internal class ShouYeEffect_YQCSG : MonoBehaviour
{
	public Action EndAction;
	private Goblin quan;
	private Goblin yiqiText;
	private Goblin sanguoText;
	private Goblin chuangText;
	
	private void Start()
	{
		quan = Goblin.CreateSimple(transform, new Vector3(0f, -30.91113f, -1f), "ShouYe/yqcsg_quan");
		iTween.MoveFrom(quan.gameObject, iTween.Hash(new object[]
		{
			"position",
			new Vector3(0f, 100f, -1f),
			"time",
			1f
		}));
		// The zero-time FadeFrom sets alpha to 0.1 at once, so the FadeTo below raises it from 0.1
		// to 1 over one second.
		iTween.FadeFrom(quan.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0.1,
			"time",
			0
		}));
		iTween.FadeTo(quan.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f
		}));
		// The swell starts at 0.4 s and lasts 0.3 s.
		iTween.ScaleTo(quan.gameObject, iTween.Hash(new object[]
		{
			"x",
			1.6f,
			"y",
			1.6f,
			"z",
			1,
			"time",
			0.3f,
			"delay",
			0.4f,
			"easetype",
			iTween.EaseType.easeInQuad
		}));
		// The shrink starts at 0.6 s; its onstart callback fires the text stage on this object.
		iTween.ScaleTo(quan.gameObject, iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"z",
			1,
			"time",
			0.3f,
			"delay",
			0.6f,
			"easetype",
			iTween.EaseType.easeOutQuad,
			"onstart",
			"onQuanScaleSmaller",
			"onStartTarget",
			gameObject
		}));
	}
	private void onQuanScaleSmaller()
	{
		yiqiText = Goblin.CreateSimple(transform, new Vector3(-31.12804f, -23.28276f, -3f), "ShouYe/yqcsg_yiqi");
		sanguoText = Goblin.CreateSimple(transform, new Vector3(31.12804f, -44.28787f, -3f), "ShouYe/yqcsg_sanguo");
		// This sprite sits at the ring's position, one z step in front of the side texts.
		chuangText = Goblin.CreateSimple(transform, new Vector3(0f, -30.91113f, -4f), "ShouYe/yqcsg_chuang");
		iTween.FadeFrom(chuangText.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0.1,
			"time",
			0
		}));
		iTween.FadeTo(chuangText.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.5f
		}));
		// This text starts at twice its size, and its completion after 0.5 s ends the whole
		// effect.
		iTween.ScaleFrom(chuangText.gameObject, iTween.Hash(new object[]
		{
			"x",
			2,
			"y",
			2,
			"z",
			1,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeInOutElastic,
			"oncomplete",
			"onAllComplete",
			"onCompleteTarget",
			gameObject
		}));
		iTween.FadeFrom(yiqiText.gameObject, 1f, 0f);
		// The side texts start off screen (x -185 and 187) and slide to their places over one
		// second.
		iTween.MoveFrom(yiqiText.gameObject, iTween.Hash(new object[]
		{
			"position",
			new Vector3(-185f, -23.28276f, -2f),
			"time",
			1f
		}));
		iTween.FadeFrom(sanguoText.gameObject, 1f, 0f);
		iTween.MoveFrom(sanguoText.gameObject, iTween.Hash(new object[]
		{
			"position",
			new Vector3(187f, -44.28787f, -2f),
			"time",
			1f
		}));
	}
	private void onAllComplete()
	{
		this.EndAction();
	}
}
