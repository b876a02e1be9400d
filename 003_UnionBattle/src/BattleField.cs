/*
 * Plays back a recorded card battle as timed visual commands. Start creates a battle camera and a
 * BattleTimeline, and builds one card panel per entry in BattleInfo's attack and defense maps,
 * stored by card ID. ExecuteOneRound reads the round at curRound and either plays it through Play
 * or runs a scripted command. It then registers a delayed BattleAction that calls itself again, so
 * rounds chain until no round exists for curRound and end is invoked. Play and its helpers look up
 * named animation sets in battleConfig.BattleAnimationsList, offset each entry by card positions
 * and by deltaFrame, and register the resulting commands with the timeline. BattleConfig and
 * BattleInfo must be set before Start, because createAllCards reads both.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleField : MyPanelBase
{
	private const string kBoss = "Boss";

	private const string kMyCard = "MyCard";

	private const string kEnemyCard = "EnemyCard";

	private const string kAttack = "Attack";

	private const string kBeaten = "Beaten";

	private const string kMiss = "Miss";

	private const string kSkill = "Skill";

	private const string kEquipSkill = "EquipSkill";

	private const string kCardSkill = "CardSkill";

	private const string kMoldSkill = "Mold";

	private const string kEffect1 = "Effect1";

	private const string kEffect2 = "Effect2";

	private const string kDestroy = "Destroy";

	private const string kUpdate = "Update";

	private const string kCardMove = "CardMove";

	private const string kCardStop = "CardStop";

	private const string kCreateText = "CreateText";

	private const string kCreateNumber = "CreateNumber";

	private const string kCreateGoblin = "CreateGoblin";

	private const string kCreateAnimation = "CreateAnimation";

	private const string kCreateFrameSheet = "CreateFrameSheet";

	private const string kCreateParticles = "CreateParticles";

	/// <summary>
	/// When false, addBattleAnimations skips CardMove and CardStop entries, so cards play only
	/// their Update commands.
	/// </summary>
	public static bool EnableScale = true;

	/// <summary>
	/// Tilt in degrees that Start applies to the battle camera about the X axis, negated.
	/// </summary>
	public static readonly float RotationX = 22.66559f;

	/// <summary>
	/// Indexed by BattleCardInfo.Arms - 1, so Arms must be 1 to 3: Arms 2 gives "Gong". Any other
	/// value throws IndexOutOfRangeException in every name builder that uses it.
	/// </summary>
	private string[] armTypesList;

	private bool debugMode;

	private BattlePage battlePage;

	private BattleUI battleUI;

	private BattleTimeline timeline;

	private int curRound;

	/// <summary>
	/// Frame offset added to every StartFrame the add*Command builders produce. Play resets it to
	/// 0, raises it to 53 or 70 for skill attacks, steps it by 15 per equip skill for one defender,
	/// and restores it before the next defender.
	/// </summary>
	private int deltaFrame;

	/// <summary>
	/// Keyed by BattleCardInfo.ID. Add throws on a duplicate ID, and lookups by AID, DID or MoveID
	/// throw when the card was never created.
	/// </summary>
	private Dictionary<int, BattleCard> battleCardsList;

	/// <summary>
	/// At the start of each Play, IsSkilling is set false on every entry. Entries are added by
	/// skill attacks and never removed here.
	/// </summary>
	private List<BattleCard> skillingCard;

	private BattleConfig battleConfig;

	private BattleInfo battleInfo;

	private bool isBossScene;

	private Camera cameraBattle;

	public BattleField()
	{
		battleCardsList = new Dictionary<int, BattleCard>();
		skillingCard = new List<BattleCard>();
		armTypesList = new string[3] { "Bu", "Gong", "Ce" };
	}

	public BattleConfig BattleConfig
	{
		get
		{
			return battleConfig;
		}
		set
		{
			battleConfig = value;
		}
	}

	public BattleInfo BattleInfo
	{
		get
		{
			return battleInfo;
		}
		set
		{
			battleInfo = value;
		}
	}

	public bool IsBossScene
	{
		get
		{
			return isBossScene;
		}
		set
		{
			isBossScene = value;
		}
	}

	public int CurRound
	{
		get
		{
			return curRound;
		}
		set
		{
			curRound = value;
		}
	}

	public BattlePage BattlePage
	{
		set
		{
			battlePage = value;
		}
	}

	public BattleUI BattleUI
	{
		set
		{
			battleUI = value;
		}
	}

	/// <summary>
	/// Boss only when the card is on the enemy side, has UseStatus 1 and the scene is a boss scene.
	/// createAllCards uses the same test to decide whether to build a BattleBossCard.
	/// </summary>
	private bool isBossCard(BattleCard card)
	{
		if (card.isMyCard)
		{
			return false;
		}
		if (card.BattleCardInfo.UseStatus != 1)
		{
			return false;
		}
		return isBossScene;
	}

	/// <summary>
	/// The result is the first part of most animation-set names, so a card's side decides which
	/// config entries it plays.
	/// </summary>
	private string getCardType(BattleCard bc)
	{
		if (isBossCard(bc))
		{
			return "Boss";
		}
		if (bc.isMyCard)
		{
			return "MyCard";
		}
		return "EnemyCard";
	}

	/// <summary>
	/// Example: an enemy card with Arms 3 in a non-boss scene gives "EnemyCardCeAttack".
	/// addBattleAnimations plays nothing if the name is not in the config.
	/// </summary>
	private string getCardAttackAnimName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		string text = armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
		return cardType + text + "Attack";
	}

	private string getCardSkillAttackAnimName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType + "SkillAttack";
	}

	private string getCardEquipSkillAttackAnimName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType + "EquipSkillAttack";
	}

	private string getCardBeatenAnimName(BattleCard card)
	{
		return getCardType(card) + "Beaten";
	}

	private string getCardMissAnimName(BattleCard card)
	{
		return getCardType(card) + "Miss";
	}

	/// <summary>
	/// The action is "Attack" with "Effect1". getEffectName falls back to less specific names until
	/// one exists in the config.
	/// </summary>
	private string getAttackEffectName(BattleCard bcAttacker, int skillId)
	{
		string cardType = getCardType(bcAttacker);
		string armName = armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = "Effect1";
		return getEffectName(cardType, "Attack", armName, skillName, effectName);
	}

	private string getSkillAttackEffectName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType + "SkillAttackEffect1";
	}

	private string getEquipSkillAttackEffectName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType + "SkillAttackEffect2";
	}

	/// <summary>
	/// The card-type prefix comes from the beaten card but the arm comes from the attacker, so the
	/// hit effect depends on the attacker's arm.
	/// </summary>
	private string getBeatenEffectName(BattleCard bcAttacker, BattleCard bcBeaten, int skillId)
	{
		string cardType = getCardType(bcBeaten);
		string armName = armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = "Effect1";
		return getEffectName(cardType, "Beaten", armName, skillName, effectName);
	}

	private string getAttackerToBeatenEffectName(BattleCard bcAttacker, int skillId)
	{
		string cardType = getCardType(bcAttacker);
		string armName = armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = "Effect2";
		return getEffectName(cardType, "Attack", armName, skillName, effectName);
	}

	/// <summary>
	/// Example: 1003 gives "CardSkill3", any id from 1 to 1000 gives "Skill", and 0 or a negative
	/// id gives an empty name.
	/// </summary>
	private static string getSkillName(int skillId)
	{
		if (skillId > 1000)
		{
			return "CardSkill" + (skillId - 1000);
		}
		if (skillId > 0)
		{
			return "Skill";
		}
		return string.Empty;
	}

	/// <summary>
	/// Tries five names in order and returns the first that is a key in BattleAnimationsList.
	/// Example: MyCard, Attack, Gong, Skill, Effect1 tries MyCardAttackGongSkillEffect1, then
	/// MyCardAttackGongEffect1, then AttackGongSkillEffect1, then AttackSkillEffect1, then
	/// AttackGongEffect1. If none matches it returns an empty string, and the callers' ContainsKey
	/// checks then decide whether anything plays.
	/// </summary>
	private string getEffectName(string cardType, string actionName, string armName, string skillName, string effectName)
	{
		string text = cardType + actionName + armName + skillName + effectName;
		if (debugMode)
		{
			MyDebug.Log(text);
		}
		if (battleConfig.BattleAnimationsList.ContainsKey(text))
		{
			return text;
		}
		text = cardType + actionName + armName + effectName;
		if (debugMode)
		{
			MyDebug.Log(text);
		}
		if (battleConfig.BattleAnimationsList.ContainsKey(text))
		{
			return text;
		}
		text = actionName + armName + skillName + effectName;
		if (debugMode)
		{
			MyDebug.Log(text);
		}
		if (battleConfig.BattleAnimationsList.ContainsKey(text))
		{
			return text;
		}
		text = actionName + skillName + effectName;
		if (debugMode)
		{
			MyDebug.Log(text);
		}
		if (battleConfig.BattleAnimationsList.ContainsKey(text))
		{
			return text;
		}
		text = actionName + armName + effectName;
		if (debugMode)
		{
			MyDebug.Log(text);
		}
		if (battleConfig.BattleAnimationsList.ContainsKey(text))
		{
			return text;
		}
		if (debugMode)
		{
			MyDebug.Log("no animation");
		}
		return string.Empty;
	}

	/// <summary>
	/// For ids 1 to 8 the name is built around the attacker's arm, as in BeatenGongMoldEffect2. For
	/// ids 11 to 18 it uses the mold name with no arm, as in BeatenYuanGuMoldEffect2. The
	/// attacker's card type is prefixed only when the beaten card is a boss card. For other ids
	/// every part stays empty.
	/// </summary>
	private string getMoldSkillEffectName(BattleCard bcAttacker, BattleCard bcBeaten, int skillId)
	{
		string cardType = string.Empty;
		string actionName = string.Empty;
		string armName = string.Empty;
		string skillName = string.Empty;
		string effectName = string.Empty;
		if (skillId >= 1 && skillId <= 8)
		{
			if (isBossCard(bcBeaten))
			{
				cardType = getCardType(bcAttacker);
			}
			actionName = "Beaten";
			armName = armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
			skillName = "Mold";
			effectName = "Effect2";
		}
		else if (skillId >= 11 && skillId <= 18)
		{
			if (isBossCard(bcBeaten))
			{
				cardType = getCardType(bcAttacker);
			}
			actionName = "Beaten";
			armName = string.Empty;
			skillName = getMoldNameById(skillId) + "Mold";
			effectName = "Effect2";
		}
		return getEffectName(cardType, actionName, armName, skillName, effectName);
	}

	/// <summary>
	/// Ids 11 to 18 map to "YuanGu", and every other id gives an empty name.
	/// </summary>
	private string getMoldNameById(int id)
	{
		string result = string.Empty;
		if (id >= 11 && id <= 18)
		{
			result = "YuanGu";
		}
		return result;
	}

	/// <summary>
	/// Acts on the card itself: the card's GameObject is registered with the timeline, and every
	/// command in the set uses the returned object id. Update entries become BCUpdate, and CardMove
	/// or CardStop entries become BCCardAction. Any other command is only logged. The method does
	/// nothing if the name is not in the config.
	/// </summary>
	private void addBattleAnimations(BattleCard card, string cardAnimName)
	{
		if (battleConfig.BattleAnimationsList.ContainsKey(cardAnimName))
		{
			if (debugMode)
			{
				MyDebug.Log("play effect: " + cardAnimName);
			}
			int objectId = timeline.RegistObject(card.gameObject);
			Dictionary<int, BattleAnimation> dictionary = battleConfig.BattleAnimationsList[cardAnimName];
			foreach (BattleAnimation value in dictionary.Values)
			{
				if (value.Command == "Update")
				{
					addUpdateCommand(objectId, value);
				}
				else if (value.Command == "CardMove" || value.Command == "CardStop")
				{
					if (EnableScale)
					{
						addCardActionCommand(objectId, value);
					}
				}
				else
				{
					MyDebug.LogError("unknown command");
				}
			}
		}
	}

	/// <summary>
	/// All entries in one set share a single fresh id from NextObjectId, so the set's Create,
	/// Update and Destroy commands all address the same spawned object.
	/// </summary>
	private void addBattleEffects(BattleCard bcAttacker, BattleCard bcBeaten, string a2bEffectName)
	{
		if (battleConfig.BattleAnimationsList.ContainsKey(a2bEffectName))
		{
			if (debugMode)
			{
				MyDebug.Log("play effect: " + a2bEffectName);
			}
			int objectId = timeline.NextObjectId();
			Dictionary<int, BattleAnimation> dictionary = battleConfig.BattleAnimationsList[a2bEffectName];
			foreach (BattleAnimation value in dictionary.Values)
			{
				addBattleEffect(objectId, bcAttacker, bcBeaten, value);
			}
		}
	}

	/// <summary>
	/// Offsets are applied to a new BattleAnimation built from the config entry, not to the entry
	/// itself. Create commands start at the attacker's position unless the resource is
	/// special-cased below.
	/// </summary>
	private void addBattleEffect(int objectId, BattleCard bcAttacker, BattleCard bcBeaten, BattleAnimation animation)
	{
		BattleAnimation battleAnimation = new BattleAnimation(animation);
		Vector3 localPosition = bcAttacker.transform.localPosition;
		Vector3 localPosition2 = bcBeaten.transform.localPosition;
		if (animation.Command == "CreateGoblin")
		{
			battleAnimation.Position += localPosition;
			// The angle is atan2(dx, dy) in degrees, with dx = attacker.x - beaten.x and dy =
			// beaten.y - attacker.y. A beaten card straight above the attacker gives 0°. One
			// straight to its right gives atan2(-d, 0) = -90°. The result is added to the
			// configured Z rotation.
			float num = (float)(System.Math.Atan2(localPosition.x - localPosition2.x, localPosition2.y - localPosition.y) / System.Math.PI * 180.0);
			battleAnimation.Rotation.z += num;
			addCreateGoblinCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "CreateFrameSheet")
		{
			battleAnimation.Position += localPosition;
			// This frame sheet keeps its configured rotation and is not turned toward the beaten
			// card.
			if (!(animation.ResourceName == "BattlePage/feng/feng"))
			{
				float num2 = (float)(System.Math.Atan2(localPosition.x - localPosition2.x, localPosition2.y - localPosition.y) / System.Math.PI * 180.0);
				battleAnimation.Rotation.z += num2;
			}
			addCreateFrameSheetCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "CreateParticles")
		{
			// hit_jian particles appear at the beaten card, and all other particles at the
			// attacker.
			if (animation.ResourceName != "Particles/hit_jian")
			{
				battleAnimation.Position += localPosition;
			}
			else
			{
				battleAnimation.Position += localPosition2;
			}
			// Only these three particle resources are turned along the attacker-to-beaten
			// direction.
			if (animation.ResourceName == "Particles/attack_jian" || animation.ResourceName == "Particles/attack_fire" || animation.ResourceName == "Particles/hit_jian")
			{
				float num3 = (float)(System.Math.Atan2(localPosition.x - localPosition2.x, localPosition2.y - localPosition.y) / System.Math.PI * 180.0);
				battleAnimation.Rotation.z += num3;
			}
			addCreateParticlesCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Destroy")
		{
			addDestroyCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Update")
		{
			// The Update target is shifted by the vector from attacker to beaten card, so the
			// spawned object is moved across to the beaten card.
			battleAnimation.Position = battleAnimation.Position + localPosition2 - localPosition;
			addUpdateCommand(objectId, battleAnimation);
		}
		else
		{
			MyDebug.LogError("unknown command");
		}
	}

	/// <summary>
	/// Each add*Command builder copies the animation fields into a timeline command, adds
	/// deltaFrame to StartFrame, and registers the command. Their start times therefore depend on
	/// deltaFrame at the moment of the call.
	/// </summary>
	private void addCreateParticlesCommand(int objectId, BattleAnimation animation)
	{
		BCCreateParticles bCCreateParticles = new BCCreateParticles();
		bCCreateParticles.ObjectId = objectId;
		bCCreateParticles.resourcePath = animation.ResourceName;
		bCCreateParticles.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateParticles.Position = animation.Position;
		bCCreateParticles.Scale = animation.Scale;
		bCCreateParticles.Rotation = animation.Rotation;
		bCCreateParticles.FrameNum = animation.FrameNum;
		bCCreateParticles.Color = animation.Color;
		timeline.RegistCommand(bCCreateParticles);
	}

	private void addCreateFrameSheetCommand(int objectId, BattleAnimation animation)
	{
		BCCreateFrameSheet bCCreateFrameSheet = new BCCreateFrameSheet();
		bCCreateFrameSheet.ObjectId = objectId;
		bCCreateFrameSheet.FrameSheetName = animation.ResourceName;
		bCCreateFrameSheet.FrameNum = animation.FrameNum;
		// The config stores looping as an int, and only 1 enables it.
		bCCreateFrameSheet.CanLoop = animation.CanLoop == 1;
		bCCreateFrameSheet.Speed = animation.Speed;
		bCCreateFrameSheet.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateFrameSheet.Position = animation.Position;
		bCCreateFrameSheet.Scale = animation.Scale;
		bCCreateFrameSheet.Rotation = animation.Rotation;
		bCCreateFrameSheet.Color = animation.Color;
		timeline.RegistCommand(bCCreateFrameSheet);
	}

	/// <summary>
	/// Shows a string, such as an equip skill name, on the card. A fresh object id is shared by the
	/// set's commands.
	/// </summary>
	private void addTextEffects(BattleCard card, string effectName, string text)
	{
		if (battleConfig.BattleAnimationsList.ContainsKey(effectName))
		{
			if (debugMode)
			{
				MyDebug.Log("effect: " + effectName);
			}
			int objectId = timeline.NextObjectId();
			Dictionary<int, BattleAnimation> dictionary = battleConfig.BattleAnimationsList[effectName];
			foreach (BattleAnimation value in dictionary.Values)
			{
				addTextEffect(objectId, card, value, text);
			}
		}
	}

	/// <summary>
	/// Only CreateText is offset to the card's position. Update and Destroy keep their configured
	/// values.
	/// </summary>
	private void addTextEffect(int objectId, BattleCard card, BattleAnimation animation, string text)
	{
		BattleAnimation battleAnimation = new BattleAnimation(animation);
		if (animation.Command == "CreateText")
		{
			if (debugMode)
			{
				MyDebug.Log("CreateNumber: " + card.name + " " + card.transform.localPosition);
				MyDebug.Log("ObjId: " + objectId);
			}
			battleAnimation.Position += card.transform.localPosition;
			addCreateTextCommand(objectId, battleAnimation, text);
		}
		else if (animation.Command == "Destroy")
		{
			addDestroyCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Update")
		{
			addUpdateCommand(objectId, battleAnimation);
		}
		else
		{
			MyDebug.LogError("unknown command");
		}
	}

	/// <summary>
	/// The number argument is passed on as-is as a string, for example "-120" or a buff code such
	/// as "gj15p".
	/// </summary>
	private void addNumberEffects(BattleCard card, string effectName, string number)
	{
		if (battleConfig.BattleAnimationsList.ContainsKey(effectName))
		{
			if (debugMode)
			{
				MyDebug.Log("play effect: " + effectName);
			}
			int objectId = timeline.NextObjectId();
			Dictionary<int, BattleAnimation> dictionary = battleConfig.BattleAnimationsList[effectName];
			foreach (BattleAnimation value in dictionary.Values)
			{
				addNumberEffect(objectId, card, value, number);
			}
		}
	}

	private void addNumberEffect(int objectId, BattleCard card, BattleAnimation animation, string number)
	{
		BattleAnimation battleAnimation = new BattleAnimation(animation);
		if (animation.Command == "CreateNumber")
		{
			if (debugMode)
			{
				MyDebug.Log("CreateNumber: " + card.name + " " + card.transform.localPosition);
				MyDebug.Log("ObjId: " + objectId);
			}
			battleAnimation.Position += card.transform.localPosition;
			addCreateNumberCommand(objectId, battleAnimation, number);
		}
		else if (animation.Command == "Destroy")
		{
			addDestroyCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Update")
		{
			addUpdateCommand(objectId, battleAnimation);
		}
		else
		{
			MyDebug.LogError("unknown command");
		}
	}

	/// <summary>
	/// The single-card form places every Create command at the card's local position. Update and
	/// Destroy are passed through unchanged.
	/// </summary>
	private void addBattleEffects(BattleCard card, string effectName)
	{
		if (battleConfig.BattleAnimationsList.ContainsKey(effectName))
		{
			if (debugMode)
			{
				MyDebug.Log("play effect: " + effectName);
			}
			int objectId = timeline.NextObjectId();
			Dictionary<int, BattleAnimation> dictionary = battleConfig.BattleAnimationsList[effectName];
			foreach (BattleAnimation value in dictionary.Values)
			{
				addBattleEffect(objectId, card, value);
			}
		}
	}

	private void addBattleEffect(int objectId, BattleCard card, BattleAnimation animation)
	{
		BattleAnimation battleAnimation = new BattleAnimation(animation);
		if (animation.Command == "CreateGoblin")
		{
			battleAnimation.Position += card.transform.localPosition;
			addCreateGoblinCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "CreateAnimation")
		{
			battleAnimation.Position += card.transform.localPosition;
			addCreateAnimationCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "CreateParticles")
		{
			battleAnimation.Position += card.transform.localPosition;
			addCreateParticlesCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Destroy")
		{
			addDestroyCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "Update")
		{
			addUpdateCommand(objectId, battleAnimation);
		}
		else if (animation.Command == "CreateFrameSheet")
		{
			battleAnimation.Position += card.transform.localPosition;
			addCreateFrameSheetCommand(objectId, battleAnimation);
		}
		else
		{
			MyDebug.LogError("unknown command");
		}
	}

	private void addCreateAnimationCommand(int objectId, BattleAnimation animation)
	{
		BCCreateAnimation bCCreateAnimation = new BCCreateAnimation();
		bCCreateAnimation.ObjectId = objectId;
		bCCreateAnimation.AnimationName = animation.ResourceName;
		bCCreateAnimation.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateAnimation.Position = animation.Position;
		bCCreateAnimation.Scale = animation.Scale;
		bCCreateAnimation.Rotation = animation.Rotation;
		bCCreateAnimation.Color = animation.Color;
		timeline.RegistCommand(bCCreateAnimation);
	}

	private void addCreateNumberCommand(int objectId, BattleAnimation animation, string number)
	{
		BCCreateNumber bCCreateNumber = new BCCreateNumber();
		bCCreateNumber.ObjectId = objectId;
		bCCreateNumber.TextureName = animation.ResourceName;
		bCCreateNumber.Number = number;
		bCCreateNumber.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateNumber.Position = animation.Position;
		bCCreateNumber.Scale = animation.Scale;
		bCCreateNumber.Rotation = animation.Rotation;
		bCCreateNumber.Color = animation.Color;
		timeline.RegistCommand(bCCreateNumber);
	}

	private void addCreateTextCommand(int objectId, BattleAnimation animation, string text)
	{
		BCCreateText bCCreateText = new BCCreateText();
		bCCreateText.ObjectId = objectId;
		bCCreateText.Text = text;
		bCCreateText.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateText.Position = animation.Position;
		bCCreateText.Scale = animation.Scale;
		bCCreateText.Rotation = animation.Rotation;
		bCCreateText.Color = animation.Color;
		timeline.RegistCommand(bCCreateText);
	}

	private void addDestroyCommand(int objectId, BattleAnimation animation)
	{
		BCDestroy bCDestroy = new BCDestroy();
		bCDestroy.ObjectId = objectId;
		bCDestroy.StartFrame = animation.StartFrame + deltaFrame;
		timeline.RegistCommand(bCDestroy);
	}

	private void addCreateGoblinCommand(int objectId, BattleAnimation animation)
	{
		BCCreateGoblin bCCreateGoblin = new BCCreateGoblin();
		bCCreateGoblin.ObjectId = objectId;
		bCCreateGoblin.TextureName = animation.ResourceName;
		bCCreateGoblin.StartFrame = animation.StartFrame + deltaFrame;
		bCCreateGoblin.Position = animation.Position;
		bCCreateGoblin.Scale = animation.Scale;
		bCCreateGoblin.Rotation = animation.Rotation;
		bCCreateGoblin.Color = animation.Color;
		timeline.RegistCommand(bCCreateGoblin);
	}

	private void addUpdateCommand(int objectId, BattleAnimation animation)
	{
		BCUpdate bCUpdate = new BCUpdate();
		bCUpdate.ObjectId = objectId;
		bCUpdate.StartFrame = animation.StartFrame + deltaFrame;
		bCUpdate.FrameNum = animation.FrameNum;
		bCUpdate.Position = animation.Position;
		bCUpdate.Scale = animation.Scale;
		bCUpdate.Rotation = animation.Rotation;
		bCUpdate.Color = animation.Color;
		timeline.RegistCommand(bCUpdate);
	}

	/// <summary>
	/// ActionName is the command string itself, either CardMove or CardStop.
	/// </summary>
	private void addCardActionCommand(int objectId, BattleAnimation animation)
	{
		BCCardAction bCCardAction = new BCCardAction();
		bCCardAction.ObjectId = objectId;
		bCCardAction.StartFrame = animation.StartFrame + deltaFrame;
		bCCardAction.ActionName = animation.Command;
		timeline.RegistCommand(bCCardAction);
	}

	/// <summary>
	/// The camera is placed at a fixed point and tilted by RotationX. It clears only depth and has
	/// depth -2, so it draws over cameras with lower depth. The panel's X of 300 matches the
	/// camera's X. The timeline is created before the cards and parented to this object, and Update
	/// drives it each frame.
	/// </summary>
	public override void Start()
	{
		base.Start();
		GameObject cameraObject = new GameObject("CameraBattle");
		cameraBattle = cameraObject.AddComponent<Camera>();
		cameraBattle.transform.position = new Vector3(300f, -76.914f, -151.9944f);
		cameraBattle.transform.Rotate(new Vector3(0f - RotationX, 0f, 0f));
		cameraBattle.clearFlags = CameraClearFlags.Depth;
		cameraBattle.depth = -2f;
		base.transform.localPosition = new Vector3(300f, -3f, 0f);
		timeline = new BattleTimeline();
		timeline.Parent = base.gameObject;
		createAllCards();
	}

	/// <summary>
	/// The camera GameObject is created at the scene root in Start, so it is destroyed explicitly
	/// along with this panel.
	/// </summary>
	private void OnDestroy()
	{
		Object.Destroy(cameraBattle.gameObject);
	}

	/// <summary>
	/// Attack cards take positions from BattleConfig.Attacker, and defense cards from Defender,
	/// both by slot key; a slot missing from the config throws. Slots 6 and 7 get small extra
	/// tilts. A boss defender gets a 357° X rotation, that is -3°.
	/// </summary>
	private void createAllCards()
	{
		foreach (int key in BattleInfo.attackCards.Keys)
		{
			BattleCardPosition pos = BattleConfig.Attacker[key];
			BattleCard battleCard = createCard(BattleInfo.attackCards[key], pos, true, key);
			if (key == 6)
			{
				battleCard.transform.Rotate(new Vector3(0f, -1f, 0f));
			}
			else if (key == 7)
			{
				battleCard.transform.Rotate(new Vector3(1.25f, 0f, 0f));
			}
		}
		foreach (int key2 in BattleInfo.defenseCards.Keys)
		{
			BattleCardPosition pos2 = BattleConfig.Defender[key2];
			BattleCardInfo info = BattleInfo.defenseCards[key2];
			if (IsBossScene && info.UseStatus == 1)
			{
				BattleBossCard battleBossCard = createBossCard(info, pos2.Position, false, key2);
				battleBossCard.transform.Rotate(new Vector3(357f, 0f, 0f));
			}
			else
			{
				createCard(info, pos2, false, key2);
			}
		}
	}

	/// <summary>
	/// The panel is placed at the configured position with Z forced to 0. It is named "Attack:
	/// site" or "Defender: site", and battleIdx keeps its slot key.
	/// </summary>
	private BattleCard createCard(BattleCardInfo info, BattleCardPosition pos, bool isMyCard, int index)
	{
		BattleCard battleCard = CreatePanel<BattleCard>(base.transform, translate(pos.Position));
		battleCard.setCardInfo(info);
		battleCardsList.Add(info.ID, battleCard);
		battleCard.name = $"{(isMyCard ? "Attack" : "Defender")}: {info.Site}";
		battleCard.isMyCard = isMyCard;
		battleCard.battleIdx = index;
		return battleCard;
	}

	private BattleBossCard createBossCard(BattleCardInfo info, Vector3 pos, bool isMyCard, int index)
	{
		BattleBossCard battleBossCard = CreatePanel<BattleBossCard>(base.transform, translate(pos));
		battleBossCard.setCardInfo(info);
		battleCardsList.Add(info.ID, battleBossCard);
		battleBossCard.name = $"{"Boss"}: {info.Site}";
		battleBossCard.isMyCard = isMyCard;
		battleBossCard.battleIdx = index;
		return battleBossCard;
	}

	/// <summary>
	/// Vector3 is a struct, so only the local copy is changed and its Z is zeroed.
	/// </summary>
	private Vector3 translate(Vector3 pos)
	{
		pos.z = 0f;
		return pos;
	}

	/// <summary>
	/// timeline is null until Start has run.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (timeline != null)
		{
			timeline.Update();
		}
	}

	private void afterMoveCard(BattleCard battleCard)
	{
	}

	/// <summary>
	/// Calls itself again through a timeline BattleAction after each round, so the whole battle
	/// runs as a self-rescheduling chain. An empty Command plays the recorded round and waits for
	/// the frame count Play returns. A command that is not MoveUp, MoveDown or a Talk command
	/// registers no action and leaves curRound unchanged, so playback stops there. When no round
	/// exists for curRound, end runs one second later.
	/// </summary>
	public void ExecuteOneRound()
	{
		if (battleInfo.round.ContainsKey(curRound))
		{
			BattleRoundInfo battleRoundInfo = battleInfo.round[curRound];
			string command = battleRoundInfo.Command;
			
			if (string.IsNullOrEmpty(command))
			{
				int delay = Play(battleRoundInfo);
				BattleAction battleAction = new BattleAction(delay, ExecuteOneRound);
				timeline.RegistAction(battleAction);
				curRound++;
			}
			else
			{
				deltaFrame = 0;
				if (command == "MoveUp")
				{
					// Every listed defender plays the MoveUp set, and the next round follows 34
					// frames later. MoveDown below works the same way.
					foreach (DefenderCardInfo value in battleRoundInfo.DCards.Values)
					{
						BattleCard card = battleCardsList[value.DID];
						addBattleAnimations(card, "MoveUp");
					}
					BattleAction battleAction2 = new BattleAction(34, ExecuteOneRound);
					timeline.RegistAction(battleAction2);
					curRound++;
				}
				else if (command == "MoveDown")
				{
					foreach (DefenderCardInfo value2 in battleRoundInfo.DCards.Values)
					{
						BattleCard card2 = battleCardsList[value2.DID];
						addBattleAnimations(card2, "MoveDown");
					}
					BattleAction battleAction3 = new BattleAction(34, ExecuteOneRound);
					timeline.RegistAction(battleAction3);
					curRound++;
				}
				else if (command.StartsWith("Talk"))
				{
					// Drops the first five characters, the four of "Talk" and the one after them,
					// and uses the rest as a string key. In the looked-up text, [Username] is
					// replaced with the player's nickname.
					string text = command.Substring(5);
					string text2 = edStr.Inst.GetStr(text);
					text2 = text2.Replace("[Username]", GameDataMng.UserInfo.NickName);
					BattleCard battleCard = battleCardsList[battleRoundInfo.AID];
					int cID = battleCard.BattleCardInfo.CID;
					CardOrgAttr cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[cID];
					// The portrait comes from the speaking card's CID. The third argument is true
					// for an enemy speaker. The dialog destroys itself after 2 seconds, and the
					// next round waits FramePerRound + 45 frames.
					BattleDialog battleDialog = CreatePanel<BattleDialog>(battleUI.transform, Vector3.zero);
					battleDialog.Init(cardOrgAttr.Image, text2, !battleCard.isMyCard);
					battleDialog.gameObject.AddComponent<DestroyAtTime>().Init(2f, null);
					BattleAction battleAction4 = new BattleAction(battleConfig.FramePerRound + 45, ExecuteOneRound);
					timeline.RegistAction(battleAction4);
					curRound++;
				}
			}
		}
		else
		{
			base.Invoke("end", 1f);
		}
	}

	private void end()
	{
		battlePage.End();
	}

	/// <summary>
	/// Turns one recorded round into timeline commands and returns the frames it takes. That is
	/// FramePerRound, plus 53 for a card skill or 70 for an equip skill, plus 15 per YuanHu
	/// defender, plus the longest per-defender equip-skill text delay. Example: FramePerRound 60,
	/// CSID &gt; 0, and one defender with CSID 3 and two equip skills gives 60 + 53 + 15 + 30 =
	/// 158.
	/// </summary>
	private int Play(BattleRoundInfo oneRoundInfo)
	{
		// A RoundNow of 0 does not notify the page of a round change.
		if (oneRoundInfo.RoundNow != 0)
		{
			battlePage.OnRoundChange(oneRoundInfo.RoundNow);
		}
		int num = battleConfig.FramePerRound;
		deltaFrame = 0;
		skillingCard.ForEach(delegate(BattleCard bc)
		{
			bc.IsSkilling = false;
		});
		BattleCard bcAttacker = battleCardsList[oneRoundInfo.AID];
		// Mold effects with XlDID 11 to 18 are added on each beaten card before the attacker's
		// animations, while deltaFrame is still 0.
		foreach (DefenderCardInfo value in oneRoundInfo.DCards.Values)
		{
			BattleCard bcBeaten = battleCardsList[value.DID];
			if (value.XlDID >= 11 && value.XlDID <= 18)
			{
				string moldSkillEffectName = getMoldSkillEffectName(bcAttacker, bcBeaten, value.XlDID);
				addBattleEffects(bcBeaten, moldSkillEffectName);
			}
		}
		// Attack animations play only when the round has at least one defender.
		if (oneRoundInfo.DCards.Count > 0)
		{
			// A card skill shows the skill panel. Setting deltaFrame to 53 delays every later
			// command of this round until after the skill intro.
			if (oneRoundInfo.CSID > 0)
			{
				string name = GameDataMng.GameInfo.CardSkill[oneRoundInfo.CSID].Name;
				bcAttacker.IsSkilling = true;
				skillingCard.Add(bcAttacker);
				SkillPanel skillPanel = CreatePanel<SkillPanel>(battleUI.transform, new Vector3(0f, 0f, -30f));
				skillPanel.Init(name, bcAttacker);
				string cardSkillAttackAnimName = getCardSkillAttackAnimName(bcAttacker);
				addBattleAnimations(bcAttacker, cardSkillAttackAnimName);
				num += 53;
				deltaFrame = 53;
			}
			else if (oneRoundInfo.SID > 0)
			{
				// The IsSkilling flag and the equip skill panel are set inside the callback passed
				// to BaoFa. The fight sound plays 2.3 seconds later, and later commands shift by
				// 70 frames.
				bcAttacker.BaoFa(delegate
				{
					bcAttacker.IsSkilling = true;
					skillingCard.Add(bcAttacker);
					EquipSkillPanel equipSkillPanel = CreatePanel<EquipSkillPanel>(battleUI.transform, new Vector3(0f, 0f, -30f));
					equipSkillPanel.Init(oneRoundInfo.SID, bcAttacker.isMyCard, bcAttacker.BattleCardInfo);
				});
				string cardEquipSkillAttackAnimName = getCardEquipSkillAttackAnimName(bcAttacker);
				addBattleAnimations(bcAttacker, cardEquipSkillAttackAnimName);
				string equipSkillAttackEffectName = getEquipSkillAttackEffectName(bcAttacker);
				addBattleEffects(bcAttacker, equipSkillAttackEffectName);
				bcAttacker.Invoke("playFightSE", 2.3f);
				num += 70;
				deltaFrame = 70;
			}
			else
			{
				// A plain attack reaches here with SID at most 0, so getSkillName adds no skill
				// part to the effect name.
				string cardAttackAnimName = getCardAttackAnimName(bcAttacker);
				addBattleAnimations(bcAttacker, cardAttackAnimName);
				string attackEffectName = getAttackEffectName(bcAttacker, oneRoundInfo.SID);
				addBattleEffects(bcAttacker, attackEffectName);
				bcAttacker.playFightSE();
			}
		}
		// num2 holds the largest equip-skill text delay over all defenders. num3 saves deltaFrame
		// so each defender's stepping starts from the same base.
		int num2 = 0;
		int num3 = deltaFrame;
		foreach (DefenderCardInfo value2 in oneRoundInfo.DCards.Values)
		{
			BattleCard bcBeaten2 = battleCardsList[value2.DID];
			int cardId = value2.DID;
			int harm = value2.Harm;
			int csid = oneRoundInfo.CSID;
			BattleCard x = null;
			// For defender CSID 3, the card MoveID is passed to YuanHu and num grows by 15.
			// Because num accumulates, later defenders' hit times move back as well.
			if (value2.CSID == 3)
			{
				x = battleCardsList[value2.MoveID];
				bcBeaten2.YuanHu(x);
				num += 15;
			}
			// Without a card skill, the beaten effect is chosen by the attacker's arm and SID. An
			// XlAID from 1 to 8 replaces it with the matching mold effect.
			if (csid == 0)
			{
				string effect = getBeatenEffectName(bcAttacker, bcBeaten2, oneRoundInfo.SID);
				if (value2.XlAID > 0)
				{
					if (value2.XlAID >= 1 && value2.XlAID <= 8)
					{
						effect = getMoldSkillEffectName(bcAttacker, bcBeaten2, value2.XlAID);
					}
				}
				// These three names are played as two-card effects, positioned and aimed from the
				// attacker. Any other beaten effect plays on the beaten card alone.
				if (effect == "BeatenGongEffect1" || effect == "BeatenGongMoldEffect2" || effect == "BossBeatenGongMoldEffect2")
				{
					addBattleEffects(bcAttacker, bcBeaten2, effect);
				}
				else
				{
					addBattleEffects(bcBeaten2, effect);
				}
				// A plain attack, with SID 0, also spawns the attacker-to-beaten Effect2. A skill
				// attack plays the WuJiangSkill sound instead.
				if (oneRoundInfo.SID == 0)
				{
					string attackerToBeatenEffectName = getAttackerToBeatenEffectName(bcAttacker, oneRoundInfo.SID);
					addBattleEffects(bcAttacker, bcBeaten2, attackerToBeatenEffectName);
				}
				else
				{
					SEManager.playSE("WuJiangSkill");
				}
			}
			else
			{
				SEManager.playSE("ZhaungBeiSkill");
			}
			// Damage lands 5 frames before the round ends. cardId and harm are declared inside the
			// loop, so each closure keeps its own defender's values.
			if (harm > 0)
			{
				BattleAction action = new BattleAction(num - 5, delegate
				{
					battleCardsList[cardId].Beaten(harm);
				});
				timeline.RegistAction(action);
			}
			// Cure rounds carry negative Harm. Harm -200 shows "200" and calls Cure(200) at num -
			// 5.
			if (isCureSkill(csid))
			{
				addBattleEffects(bcBeaten2, "cure");
				addNumberEffects(bcBeaten2, "cure_num", (-value2.Harm).ToString());
				BattleAction action2 = new BattleAction(num - 5, delegate
				{
					battleCardsList[cardId].Cure(-harm);
				});
				timeline.RegistAction(action2);
				Invoke("playHuifuSE", 1.8f);
			}
			else if (csid == 25)
			{
				addBattleEffects(bcBeaten2, "fuhuo2");
				addNumberEffects(bcBeaten2, "cure_num", (-value2.Harm).ToString());
				BattleAction action3 = new BattleAction(num - 5, delegate
				{
					battleCardsList[cardId].Cure(-harm);
				});
				timeline.RegistAction(action3);
				Invoke("playFuhuoSE", 1.8f);
			}
			else if (csid == 11 || csid == 12 || csid == 15)
			{
				BattleAction action4 = new BattleAction(num, delegate
				{
					switch (csid)
					{
					case 11:
						SEManager.playSE("skill_shufu");
						bcBeaten2.ShuFu = 1;
						break;
					case 12:
						SEManager.playSE("skill_meihuo");
						bcBeaten2.MeiHuo = 1;
						break;
					case 15:
						SEManager.playSE("skill_chenmo");
						bcBeaten2.ChenMo = 1;
						break;
					}
				});
				timeline.RegistAction(action4);
			}
			else if (csid == 113 || csid == 116)
			{
				addBattleEffects(bcBeaten2, "buff");
				int skillLevel = bcBeaten2.BattleCardInfo.SkillLevel1;
				int buffNum = getBuffNum(csid, skillLevel);
				addNumberEffects(bcBeaten2, "buff_num", $"gj{buffNum}p");
				Invoke("playBuffSE", 1.7f);
				bcBeaten2.Invoke("addGSkillIcon", 1.7f);
			}
			else if (csid == 114 || csid == 117)
			{
				addBattleEffects(bcBeaten2, "buff");
				int skillLevel2 = bcBeaten2.BattleCardInfo.SkillLevel1;
				int buffNum2 = getBuffNum(csid, skillLevel2);
				addNumberEffects(bcBeaten2, "buff_num", $"fj{buffNum2}p");
				Invoke("playBuffSE", 1.7f);
				bcBeaten2.Invoke("addFSkillIcon", 1.7f);
			}
			else if (csid >= 119 && csid <= 124)
			{
				addBattleEffects(bcBeaten2, "debuff");
				int skillLevel3 = bcBeaten2.BattleCardInfo.SkillLevel1;
				int buffNum3 = getBuffNum(csid, skillLevel3);
				string text = string.Empty;
				switch (csid)
				{
				case 119:
					text = "f";
					break;
				case 120:
					text = "g";
					break;
				case 121:
					text = "g";
					break;
				case 122:
					text = "s";
					break;
				case 123:
					text = "b";
					break;
				case 124:
					text = "m";
					break;
				}
				addNumberEffects(bcBeaten2, "debuff_num", $"{text}j{buffNum3}p");
				Invoke("playDebuffSE", 1.7f);
			}
			else if (value2.Harm == 0)
			{
				addBattleEffects(bcBeaten2, "miss");
				BattleAction action5 = new BattleAction(num - 5, delegate
				{
					bcBeaten2.WanQuanHuiBi();
				});
				timeline.RegistAction(action5);
			}
			else if (value2.Crit != 0)
			{
				addBattleEffects(bcBeaten2, "critical_bg");
				addNumberEffects(bcBeaten2, "critical", (-value2.Harm).ToString());
				string cardBeatenAnimName = getCardBeatenAnimName(bcBeaten2);
				addBattleAnimations(bcBeaten2, cardBeatenAnimName);
			}
			else
			{
				addNumberEffects(bcBeaten2, "normal", (-value2.Harm).ToString());
				string cardBeatenAnimName2 = getCardBeatenAnimName(bcBeaten2);
				addBattleAnimations(bcBeaten2, cardBeatenAnimName2);
			}
			// Reflected damage is played as a new round. The defender becomes the attacker, and
			// the original attacker is the only defender, with Harm = Refl and equip skills taken
			// from RSID. It runs 30 frames later, or 100 when the round used an equip skill.
			if (value2.Refl > 0)
			{
				BattleRoundInfo reflRoundInfo = new BattleRoundInfo();
				reflRoundInfo.AID = value2.DID;
				DefenderCardInfo defenderCardInfo = new DefenderCardInfo();
				defenderCardInfo.DID = oneRoundInfo.AID;
				defenderCardInfo.Harm = value2.Refl;
				foreach (KeyValuePair<int, int> item in value2.RSID)
				{
					defenderCardInfo.SID.Add(item.Key, item.Value);
				}
				reflRoundInfo.DCards.Add(1, defenderCardInfo);
				int num4 = 15;
				if (oneRoundInfo.SID > 0)
				{
					num4 += 70;
				}
				BattleAction action6 = new BattleAction(15 + num4, delegate
				{
					Play(reflRoundInfo);
				});
				timeline.RegistAction(action6);
			}
			// Each equip skill shows its name and an icon, with deltaFrame stepped by 15 so they
			// appear one after another. Two skills start at +0 and +15 and give num5 = 30. Names
			// 20 to 22 count as reflect skills.
			int num5 = 0;
			foreach (int value5 in value2.SID.Values)
			{
				string name2 = GameDataMng.GameInfo.EquipSkill[value5].Name;
				if (isReflectSkill(value5))
				{
					addTextEffects(bcBeaten2, "ReflectSkill", name2);
					addBattleEffects(bcBeaten2, "ReflectIcon");
				}
				else
				{
					addTextEffects(bcBeaten2, "DefendSkill", name2);
					addBattleEffects(bcBeaten2, "DefendIcon");
				}
				deltaFrame += 15;
				num5 += 15;
			}
			// A reflecting defender with exactly one equip skill is counted as 30 frames instead
			// of 15.
			if (value2.Refl > 0 && num5 == 15)
			{
				num5 = 30;
			}
			if (num2 < num5)
			{
				num2 = num5;
			}
			// Restores the base so the next defender's texts start at the same frame.
			deltaFrame = num3;
		}
		// Clears the flags on the attacker for each id in NCSID: 11, 12 and 15 clear ShuFu, MeiHuo
		// and ChenMo.
		foreach (int item2 in oneRoundInfo.NCSID.Values)
		{
			BattleCard battleCard = battleCardsList[oneRoundInfo.AID];
			switch (item2)
			{
			case 11:
				battleCard.ShuFu = 0;
				break;
			case 12:
				battleCard.MeiHuo = 0;
				break;
			case 15:
				battleCard.ChenMo = 0;
				break;
			}
		}
		// After Play, deltaFrame ends at the skill offset plus the longest text delay.
		deltaFrame += num2;
		return num + num2;
	}

	/// <summary>
	/// Effect + (level - 1) × EffectGrowth. Effect 10, growth 2 and level 4 give 16; level 1 gives
	/// Effect alone.
	/// </summary>
	private int getBuffNum(int csid, int skillLevel)
	{
		OneSkillInfo oneSkillInfo = GameDataMng.GameInfo.CardSkill[csid];
		int effect = oneSkillInfo.Effect;
		int effectGrowth = oneSkillInfo.EffectGrowth;
		return effect + (skillLevel - 1) * effectGrowth;
	}

	/// <summary>
	/// True only for 21, 22, 115 and 118.
	/// </summary>
	private static bool isCureSkill(int csid)
	{
		if (csid != 21 && csid != 22 && csid != 115)
		{
			return csid == 118;
		}
		return true;
	}

	/// <summary>
	/// True for 4 to 9 inclusive.
	/// </summary>
	private bool isAoeSkill(int skillID)
	{
		if (skillID >= 4)
		{
			return skillID <= 9;
		}
		return false;
	}

	/// <summary>
	/// True for 20 to 22 inclusive.
	/// </summary>
	private bool isReflectSkill(int skillID)
	{
		if (skillID >= 20)
		{
			return skillID <= 22;
		}
		return false;
	}

	/// <summary>
	/// True only for 0, 11, 12 and 15.
	/// </summary>
	private bool hasBeatenEffect(int skillID)
	{
		if (skillID != 0 && skillID != 11 && skillID != 12)
		{
			return skillID == 15;
		}
		return true;
	}

	/// <summary>
	/// These sound helpers are called by name through Invoke from Play, so renaming them breaks
	/// those delayed calls.
	/// </summary>
	private void playBuffSE()
	{
		SEManager.playSE("buff");
	}

	private void playDebuffSE()
	{
		SEManager.playSE("debuff");
	}

	private void playFuhuoSE()
	{
		SEManager.playSE("skill_fuhuo");
	}

	private void playHuifuSE()
	{
		SEManager.playSE("skill_huifu");
	}

	/// <summary>
	/// Each card gets a buff effect when its own side's MBuff is above 0. The text is "aj" plus
	/// MBuff plus "p".
	/// </summary>
	public void AddJunXianBuff()
	{
		foreach (KeyValuePair<int, BattleCard> battleCards in battleCardsList)
		{
			BattleCard value = battleCards.Value;
			if (value.isMyCard && battleInfo.attackPlayer.MBuff > 0)
			{
				addBattleEffects(value, "buff");
				addNumberEffects(value, "buff_num", $"aj{battleInfo.attackPlayer.MBuff.ToString()}p");
			}
			if (!value.isMyCard && battleInfo.defensePlayer.MBuff > 0)
			{
				addBattleEffects(value, "buff");
				addNumberEffects(value, "buff_num", $"aj{battleInfo.defensePlayer.MBuff.ToString()}p");
			}
		}
	}

	/// <summary>
	/// Only the player's own cards get the buff, with text "gj" plus buffNum plus "p".
	/// </summary>
	public void AddLianJiBuff(int buffNum)
	{
		foreach (KeyValuePair<int, BattleCard> battleCards in battleCardsList)
		{
			BattleCard value = battleCards.Value;
			if (value.isMyCard)
			{
				addBattleEffects(value, "buff");
				addNumberEffects(value, "buff_num", $"gj{buffNum}p");
			}
		}
	}

	/// <summary>
	/// Handles only cards whose IDs appear as values in SkillTigger. Skills 101 to 106 and 107 to
	/// 112 use the same letter sequence. The number is computed the same way as getBuffNum. It
	/// returns true if any card received a buff, and cards outside 101 to 112 get no icon.
	/// </summary>
	public bool AddSkillBuff()
	{
		bool result = false;
		foreach (KeyValuePair<int, BattleCard> battleCards in battleCardsList)
		{
			if (!battleInfo.SkillTigger.ContainsValue(battleCards.Key))
			{
				continue;
			}
			BattleCard value = battleCards.Value;
			string text = string.Empty;
			if (value.skillID >= 101 && value.skillID <= 112)
			{
				result = true;
				addBattleEffects(value, "buff");
				switch (value.skillID)
				{
				case 101:
					text = "s";
					break;
				case 102:
					text = "m";
					break;
				case 103:
					text = "b";
					break;
				case 104:
					text = "g";
					break;
				case 105:
					text = "f";
					break;
				case 106:
					text = "x";
					break;
				case 107:
					text = "s";
					break;
				case 108:
					text = "m";
					break;
				case 109:
					text = "b";
					break;
				case 110:
					text = "g";
					break;
				case 111:
					text = "f";
					break;
				case 112:
					text = "x";
					break;
				}
				OneSkillInfo oneSkillInfo = GameDataMng.GameInfo.CardSkill[value.skillID];
				int num = oneSkillInfo.Effect + (value.BattleCardInfo.SkillLevel1 - 1) * oneSkillInfo.EffectGrowth;
				addNumberEffects(value, "buff_num", $"{text}j{num}p");
			}
			if (!string.IsNullOrEmpty(text))
			{
				value.addSkillIcon(coverEffectToType(text));
			}
		}
		return result;
	}

	/// <summary>
	/// Maps the one-letter buff codes to icons. An unrecognised letter gives null.
	/// </summary>
	private CardSkillIcon? coverEffectToType(string effect)
	{
		CardSkillIcon? result = default(CardSkillIcon?);
		switch (effect)
		{
		case "s":
			result = CardSkillIcon.shan_0;
			break;
		case "m":
			result = CardSkillIcon.zhun_0;
			break;
		case "b":
			result = CardSkillIcon.nu_0;
			break;
		case "g":
			result = CardSkillIcon.sha_0;
			break;
		case "f":
			result = CardSkillIcon.hu_0;
			break;
		case "x":
			result = CardSkillIcon.tao_0;
			break;
		}
		return result;
	}
}
