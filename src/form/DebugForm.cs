/*
 * Runs a full-screen developer menu that reads and edits shared game state: the static fields and
 * collections on GameForm, and the save arrays reached through MyFormBase.apdat_. GetText builds
 * five pages of label/value rows. Update acts on the row whose running index equals select_, and
 * Draw prints the 15 rows of page_ that start at scrollValue_. The state_ field switches between
 * that row menu, a character sprite viewer and two smaller modes. Soft key 3 either closes the
 * form or returns to the menu. Nothing ties a label to its action except the row index, so the
 * order of rows in GetText and the order of the select_ == i++ blocks in Update must stay aligned.
 */
using System;
using data;
using game;
using java.util;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using kairo.unity;

namespace form
{
	/// <summary>
	/// Developer menu form. Its values live on other objects, so almost every action writes
	/// straight into GameForm statics or AppData save arrays. Nothing here is staged or confirmed
	/// before it is written.
	/// </summary>
	public class DebugForm : MyFormBase
	{
		
	/// <summary>
	/// Index of the highlighted row on the current page. It is reset to 0 whenever the page changes
	/// or a sub-mode returns to the menu. Init does not reset it.
	/// </summary>
	private int select_ = 0;
	/// <summary>
	/// Picks which viewer property LEFT/RIGHT changes: 0 is character id, 1 is pose, 2 is
	/// direction. UP/DOWN move it with no wrap or clamp, so any other value makes every selector
	/// and every hint line inactive.
	/// </summary>
	private int selectHumanMenu_ = 0;
	/// <summary>
	/// Direction chosen in the viewer, kept in 0..3 by wrap-around in Update.
	/// </summary>
	private int selectDir_ = 0;
	/// <summary>
	/// Index into stateList, wrapped over that array's length (0..2 for the three entries).
	/// </summary>
	private int selectState_ = 0;
	private const int STATE_MAIN = 0;
	private const int STATE_CHARA_IMG = 1;
	private const int STATE_CHARA = 2;
	private const int STATE_CLOTH = 3;
	private const int STATE_CHIP = 4;
	/// <summary>
	/// Current mode of the form. Update and Draw both branch on it, so a new mode needs a branch in
	/// each.
	/// </summary>
	private int state_ = STATE_MAIN;
	/// <summary>
	/// Group number passed to SetConvCheck. Update clamps it to 0..9, which matches that method's
	/// cases.
	/// </summary>
	private int contestConvCheck_ = 0;
	/// <summary>
	/// Static, so it stays set across form instances. SetConvCheck raises it after rewriting the
	/// contest table.
	/// </summary>
	public static bool contestConvCheckFlag_ = false;
	/// <summary>
	/// Index into TalkString.TALK_LIST. Update wraps it at both ends, so it always stays inside the
	/// list.
	/// </summary>
	private int talkNum_ = 0;
	/// <summary>
	/// Character id shown in the viewer. Update wraps it within 20..74, and entering the viewer
	/// from page 1 starts it at 20.
	/// </summary>
	private int charaSelect_ = 0;
	/// <summary>
	/// Frame counter advanced once per Update. Draw divides it to drive sprite and strip animation.
	/// </summary>
	private int frame_ = 0;
	internal int debugHumanState = 0;
	/// <summary>
	/// Pose values the viewer cycles through. Draw handles pose 14 apart from the others.
	/// </summary>
	private int[] stateList = new int[] {1, 14, 15};
		
	private int[] bodyLowerList_;
	private int[] bodyUpperList_;
	private int[] headList_;
	private int selBodyLower_ = 0;
	private int selBodyUpper_ = 0;
	private int selHead_ = 0;
	private int selHand_ = 0;
	private int selType_ = 0;
	private int selHuman_ = 0;
	private int selJob_ = 0;
	/// <summary>
	/// Number of Draw calls left for the status line. Draw decrements it on every main-menu draw,
	/// even after it drops below zero.
	/// </summary>
	public int wait_ = 0;
	/// <summary>
	/// Message shown on the status line while wait_ is still positive.
	/// </summary>
	public string text_ = "";
	/// <summary>
	/// First visible row of the 15-row window. Each page branch keeps select_ inside the window and
	/// keeps the window from running past the last row.
	/// </summary>
	private int scrollValue_ = 0;
	internal Character debugChara = new Character(0);
	/// <summary>
	/// The single Human reused by the viewer. Draw reassigns its character, pose, direction and
	/// frame every call instead of building a new one.
	/// </summary>
	internal Human debugHuman = new Human();
	private Human _human = new Human();
	private int accel_ = 0;
	/// <summary>
	/// Current page, 0..4, used as the index into GetText. STATE_CLOTH reuses it as a 0/1 tab
	/// toggle.
	/// </summary>
	private int page_ = 0;
	private int pageLength_ = 4;
	private int shopEvent_ = 0;
	private int request_ = 0;
	private int event_ = 0;
	private int talk_ = 0;
	private int news_ = 0;
	private int bgm_ = 0;
	private int se_ = 0;
	private int typeB1F_ = 0;
	private int type1F_ = 0;
	private int type2F_ = 0;
	private int type3F_ = 0;
	private int type4F_ = 0;
	private int type5F_ = 0;
	private int type6F_ = 0;
	private int type7F_ = 0;
	private int stageB1F_ = 0;
	private int stage1F_ = 0;
	private int stage2F_ = 0;
	private int stage3F_ = 0;
	private int stage4F_ = 0;
	private int stage5F_ = 0;
	private int stage6F_ = 0;
	private int stage7F_ = 0;
	private int charaLV_ = 0;

	/// <summary>
	/// All setup is done in Init. The constructor only forwards a fixed argument to MyFormBase.
	/// </summary>
	public DebugForm() : base(6)
	{
	}
		
	/// <summary>
	/// Returns a jagged array indexed as [page][row][column]: column 0 is the label and column 1
	/// the value text. It is rebuilt from live state on every call, and Update and Draw call it
	/// several times per frame. Shown values are therefore always current, but each call allocates
	/// every row of every page.
	/// </summary>
	internal string[][][] GetText()
	{
		// Five pages, matching the page_ branches in Update. Page 4 holds no rows.
		string[][][] arrayReturn = new string[5][][];
		{
			// Page 0 rows, in the same order as the page_ == 0 blocks in Update. Row 0 is
			// navigation; its left cell is blank here because page_ is 0 whenever this page is
			// shown. Some value cells repeat the same getter: money twice, platinum medals twice,
			// current time three times. The matching Update blocks change that value by different
			// steps. Year, month and hour cells show the stored save value plus one.
			string[][] arrayPage0 = new string[][] { new string[2] {
					((page_ != 0) ? "上一页" : ""), "mod by 示例作者 下一页"
				}, new string[2] {
					"debug展示ﾞ", ((!GameForm.padDebugShow_) ? "OFF" : "ON")
				}, new string[2] {
					"行商:1分内秒数", ((!GameForm.event_minute_to_second) ? "     OFF" : "     ON")
				}, new string[2] {
					"总计登录天数", string.Empty + MyFormBase.apdat_.GetTotalLoginAmount()
				}, new string[2] {
					"资金", (AppData.CommaSeparate(MyFormBase.apdat_.GetNowMoney()) + " 円")
				}, new string[2] {
					"超资金", (AppData.CommaSeparate(MyFormBase.apdat_.GetNowMoney()) + " 円")
				}, new string[2] {
					"奖牌", string.Empty + MyFormBase.apdat_.GetMedal()
				}, new string[2] {
					"白金奖牌@1", string.Empty + MyFormBase.apdat_.GetPlatinumMedal()
				}, new string[2] {
					"白金奖牌@10", string.Empty + MyFormBase.apdat_.GetPlatinumMedal()
				}, new string[2] {
					"修复点", string.Empty + MyFormBase.apdat_.GetRecyclePoint()
				}, new string[2] {
					string.Empty, string.Empty
				}, new string[2] {
					"殿堂难度：簡単", ((!GameForm.dendouEasy_) ? "     OFF" : "     ON")
				}, new string[2] {
					"24小时流逝", "按决定键执行"
				}, new string[2] {
					"所有架子都空了", "按决定键执行"
				}, new string[2] {
					"字段符号无效", ((!GameForm.invalidFriendLoad_) ? "     OFF" : "     ON")
				}, new string[2] {
					"装备98個FLAGOFF", "按决定键执行"
				}, new string[2] {
					"实际时间1分", string.Empty + MyFormBase.apdat_.GetNowTime()
				}, new string[2] {
					"实际时间10分", string.Empty + MyFormBase.apdat_.GetNowTime()
				}, new string[2] {
					"实际时间60分", string.Empty + MyFormBase.apdat_.GetNowTime()
				}, new string[2] {
					"全部菜单OPEN（开放）", ((!GameForm.allMenuOpen_) ? "     OFF" : "     ON")
				}, new string[2] {
					"FPS+時刻表示", ((!GameForm.drawDebugInfo_) ? "     OFF" : "     ON")
				}, new string[2] {
					"debug内存表示", ((!GameForm.drawDebugMemory_) ? "     OFF" : "     ON")
				}, new string[2] {
					"现行行商强制结束", "按决定键执行"
				}, new string[2] {
					"现行生意饱满输出", "按决定键执行"
				}, new string[2] {
					"行商客人全部发现", "按决定键执行"
				}, new string[2] {
					"现在的创作点", string.Empty + GameForm.GetMakePointNow()
				}, new string[2] {
					"现在的创作点限界", string.Empty + GameForm.GetMakePointLimit()
				}, new string[2] {
					"产地经验等级上升", "按决定键执行"
				}, new string[2] {
					"全部装修可使用", "按决定键执行"
				}, new string[2] {
					"admob消去", ((!GameForm.admobOff_) ? "OFF" : "ON")
				}, new string[2] {
					"点心能力限界突破", ((MyFormBase.apdat_.save_.ints[40] != 0) ? "ON" : "OFF")
				}, new string[2] {
					"行商等级", string.Empty + (MyFormBase.apdat_.secureMoveLevel_.Get() + 1)
				}, new string[2] {
					"持有所有行商装备", "按决定键执行"
				}, new string[2] {
					"年", ((MyFormBase.apdat_.save_.ints[1] + 1) + " 年")
				}, new string[2] {
					"月", ((MyFormBase.apdat_.save_.ints[2] + 1) + " 月")
				}, new string[2] {
					"左右时间", ((MyFormBase.apdat_.save_.ints[4] + 1) + " 時間")
				}, new string[2] {
					"高速", ((MyFormBase.apdat_.sys_.ints[6] != 0) ? "ON" : "OFF")
				}, new string[2] {
					"竞赛全部出现", "按决定键执行"
				}, new string[2] {
					"到比赛17为止出现", "按决定键执行"
				}, new string[2] {
					"可更改编号等级", ((!GameForm.changeConcourLv) ? "OFF" : "ON")
				}, new string[2] {
					"店员全部出现", "按决定键执行"
				}, new string[2] {
					"产地全部出现", "按决定键执行"
				}, new string[2] {
					"所有的货架都拥有", "按决定键执行"
				}, new string[2] {
					"全客出现并无认领", "按决定键执行"
				}, new string[2] {
					"全客流通", "按决定键执行"
				}, new string[2] {
					"一号客人10人出现", "按决定键执行"
				}, new string[2] {
					"雇用店員能力最大", "按决定键执行"
				}, new string[2] {
					"全部项目进货", "按决定键执行"
				}, new string[2] {
					"随机进货", "按决定键执行"
				}, new string[2] {
					"放置的界限7个", "按决定键执行"
				}, new string[2] {
					"头顶上的点心", ((!GameForm.debugDrawLikeIcon_) ? "OFF" : "ON")
				}, new string[2] {
					"强制胜利", ((!GameForm.winConcourForce_) ? "OFF" : "ON")
				}, new string[2] {
					"全产地等级LV+1", "按决定键执行"
				}, new string[2] {
					"提高现在的产地的等级", "按决定键执行"
				}, new string[2] {
					"选项会话", string.Empty + contestConvCheck_
				}, new string[2] {
					"谈话", (string.Empty + talkNum_ + "/" + (TalkString.TALK_LIST.Length - 1))
				}
			};
			arrayReturn[0] = arrayPage0;
		}
		{
			// Page 1 rows, one per page_ == 1 block in Update: 15 rows in total, including
			// navigation.
			string[][] arrayPage1 = new string[][] { new string[2] {
					((page_ != 0) ? "上一页" : ""), "下一页"
				}, new string[2] {
					"殿堂的官房全部更换", "决定实行"
				}, new string[2] {
					"所有星期五开放", ((!GameForm.allWeekly_) ? "OFF" : "ON")
				}, new string[2] {
					"材料全部使用可能", "按决定键执行"
				}, new string[2] {
					"客人全員Lv（等级）+1", "按决定键执行"
				}, new string[2] {
					"材料全部Lv+1", "按决定键执行"
				}, new string[2] {
					"顾客全員Lv+10", "按决定键执行"
				}, new string[2] {
					"材料全部Lv+10", "按决定键执行"
				}, new string[2] {
					"人物画像检查", "按决定键显示"
				}, new string[2] {
					"显示FPS等信息", ((!GameForm.debugFPS_) ? "OFF" : "ON")
				}, new string[2] {
					"全架最强大的点心", "按决定键执行"
				}, new string[2] {
					"唤出新闻", "按决定键执行"
				}, new string[2] {
					"材料get（加油）", "按决定键执行"
				}, new string[2] {
					"经营计划全部出现", "按决定键执行"
				}, new string[2] {
					"限界99999", "按决定键执行"
				}
			};
			arrayReturn[1] = arrayPage1;
		}
		{
			// Page 2 rows. Most cells mirror a GameForm update or draw switch that the matching
			// Update block inverts.
			string[][] arrayPage2 = new string[][] { new string[2] {
					((page_ != 0) ? "上一页" : ""), "下一页"
				}, new string[2] {
					"ED开始查询", "按决定键执行"
				}, new string[2] {
					"输入调试键", ((!GameForm.debugKey_) ? "OFF" : "ON")
				}, new string[2] {
					"全部更新", ((!GameForm.enableAllUpdate_) ? "OFF" : "ON")
				}, new string[2] {
					"更新角色", ((!GameForm.enableHumanUpdate_) ? "OFF" : "ON")
				}, new string[2] {
					"更新货架", ((!GameForm.enableShelfUpdate_) ? "OFF" : "ON")
				}, new string[2] {
					"更新点心", ((!GameForm.enableSweetsUpdate_) ? "OFF" : "ON")
				}, new string[2] {
					"更新材料", ((!GameForm.enableDoughUpdate_) ? "OFF" : "ON")
				}, new string[2] {
					"绘制所有图像", ((!GameForm.enableDrawAll) ? "OFF" : "ON")
				}, new string[2] {
					"ZSort绘制", ((!GameForm.enableDrawZSort) ? "OFF" : "ON")
				}, new string[2] {
					"画饼干和点心", ((!GameForm.enableDrawTable) ? "OFF" : "ON")
				}, new string[2] {
					"追加一个深咖啡（？？）", "按决定键执行"
				}, new string[2] {
					"菜单转暗", ((!GameForm.drawMenuBlack) ? "OFF" : "ON")
				}
			};
			arrayReturn[2] = arrayPage2;
		}
		{
			// Page 3 rows, seven in total. Their actions mostly push test sub-forms or rewrite the
			// customers at indices 75 to 84.
			string[][] arrayPage3 = new string[][] { new string[2] {
					((page_ != 0) ? "上一页" : ""), "本页仅为测试，建议不改"
				}, new string[2] {
					"ﾗﾎﾞ挑战 test（测试）", "按决定键执行"
				}, new string[2] {
					"强化成功test", "按决定键执行"
				}, new string[2] {
					"ﾗﾎﾞ失敗test", "按决定键执行"
				}, new string[2] {
					"角色化妆", "按决定键执行"
				}, new string[2] {
					"ﾌﾚﾝﾄﾞｷｬﾗ角色全删除", "按决定键执行"
				}, new string[2] {
					"全角色满意度", "按决定键执行"
				}
			};
			arrayReturn[3] = arrayPage3;
		}

		{
			// Page 4 has no rows, so Draw prints nothing in the list. Update still counts two
			// slots for this page, so select_ can move between 0 and 1 over an empty list.
			string[][] arrayPage4 = new string[0][] {  };
			arrayReturn[4] = arrayPage4;
		}
		return arrayReturn;
	}
		
	/// <summary>
	/// Prepares the form each time it opens. It caches the AppData, Canvas and FormManager
	/// singletons in the shared base fields, then sets up the soft keys.
	/// </summary>
	public override bool Init()
	{
		base.Init();
		MyFormBase.apdat_ = AppData.GetInstance();
		canvas_ = Canvas.GetInstance();
		formMan_ = FormManager.GetInstance();
		canvas_.DecideKeyState();
		// Soft labels 0 and 3 are installed. Update checks IsPushSoftLabel(3) in every mode,
		// either to close the form or to leave a sub-mode.
		SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
		// Only the page and the two sound indices are reset. select_ and scrollValue_ keep the
		// values they had when the form last closed.
		page_ = 0;
		bgm_ = 0;
		se_ = 0;
		return true;
	}
		
	/// <summary>
	/// Per-frame input handling. Returning true keeps the form open; returning the result of Pop or
	/// Push hands control to the form manager.
	/// </summary>
	public override bool Update()
	{
		base.Update();
		string[][] textGroup = GetText()[page_];
		// The modulo by int.MaxValue brings the counter back to 0 before it can overflow. Every
		// derived animation index in Draw therefore stays non-negative.
		frame_ = (frame_ + 1) % 2147483647;
		// In the row menu each page branch follows the same pattern: action blocks in row order,
		// then UP/DOWN wrapping over the counted rows, then scroll correction.
		if(state_ == STATE_MAIN)
		{
			// Running slot counter. Each select_ == i++ compares and then increments, so a block's
			// position in the code fixes its row index. After the last block, i equals the row
			// count, for example 56 on page 0, and it is used as the wrap modulus.
			int i = 0;
			if(page_ == 0)
			{
				// Navigation row. RIGHT advances the page and LEFT goes back unless already on
				// page 0. Both reset select_ so the new page opens at its first row.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) && page_ != 0)
					{
						page_--;
						select_ = 0;
					}
					
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						page_++;
						select_ = 0;
					}
				}
				// Boolean rows invert their flag on LEFT and also on RIGHT. Holding both keys in
				// the same frame therefore inverts twice and leaves the flag unchanged.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.padDebugShow_ = ReverseBoolean(GameForm.padDebugShow_);                  
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.padDebugShow_ = ReverseBoolean(GameForm.padDebugShow_ );                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.event_minute_to_second = ReverseBoolean(GameForm.event_minute_to_second);                  
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.event_minute_to_second = ReverseBoolean(GameForm.event_minute_to_second );                   
					}
				}
				if(select_ == i++)
				{
					// No bound is applied here, so repeated LEFT presses pass a decreasing total
					// to the setter.
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.SetTotalLoginAmount(MyFormBase.apdat_.GetTotalLoginAmount() - 1);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.SetTotalLoginAmount(MyFormBase.apdat_.GetTotalLoginAmount() + 1);
					}
				}
				if(select_ == i++)
				{
					// Money is replaced by a fresh SecureLong rather than adjusted in place. The
					// step is 50,000 per repeat tick, and nothing here stops it from going below
					// zero.
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.secureMoney_ = new SecureLong(MyFormBase.apdat_.GetNowMoney() - 50000);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.secureMoney_ = new SecureLong(MyFormBase.apdat_.GetNowMoney() + 50000);
					}
				}
				// Same as the row above with a step of 500,000,000. For example, 1,000,000 becomes
				// 501,000,000 after one RIGHT.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.secureMoney_ = new SecureLong(MyFormBase.apdat_.GetNowMoney() - 500000000);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.secureMoney_ = new SecureLong(MyFormBase.apdat_.GetNowMoney() + 500000000);
					}
				}
				// Medals move by 10 per tick through the Sub/Add methods, so any limits in AppData
				// apply.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.SubMedal(10);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.AddMedal(10);
					}
				}
				// Platinum medals move by 1 here and by 10 in the next row; recycle points move by
				// 200.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.SubPlatinumMedal(1);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.AddPlatinumMedal(1);
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.SubPlatinumMedal(10);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.AddPlatinumMedal(10);
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.SubRecyclePoint(200);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.AddRecyclePoint(200);
					}
				}
				// This slot matches the blank row in GetText. It has no action, but it still takes
				// index 10 so that later rows stay aligned.
				if(select_ == i++)
				{
					
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.dendouEasy_ = ReverseBoolean(GameForm.dendouEasy_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.dendouEasy_ = ReverseBoolean(GameForm.dendouEasy_);
					}
				}
				if(select_ == i++)
				{
					// 86,400,000 ms is 24 hours added to the shared time offset. serverUnixTime_
					// is then reloaded from GetNowTime after the offset changes.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.timeChangeValue_ += 86400000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Empties the first seven shelves only. GameForm.shelf_ must hold at least
						// seven entries.
						for(int j = 0; j < 7; j++)
						{
							((Shelf)GameForm.shelf_.ElementAt(j)).amountsOfGoods_ = 0;
						}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.invalidFriendLoad_ = ReverseBoolean(GameForm.invalidFriendLoad_);                  
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.invalidFriendLoad_ = ReverseBoolean(GameForm.invalidFriendLoad_ );                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Sets every owned equipment count to 98. The flag clear sits inside the
						// loop and repeats each pass, which has the same effect as clearing it
						// once.
						for(int j = 0; j < GameForm.haveEquipItemAll_.Length; j++)
						{
							GameForm.haveEquipItemAll_[j] = 98;
							GameForm.flag_list[155] = false;
						}
					}
				}
				if(select_ == i++)
				{
					// Each time row shifts the offset by its step in milliseconds: 1*60*1000 =
					// 60,000 here, 600,000 and 3,600,000 in the next two. checkLogin_ is cleared
					// before each shift, and serverUnixTime_ is reloaded afterwards.
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ -= 1 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ += 1 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ -= 10 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ += 10 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ -= 60 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.checkLogin_ = false;
						GameForm.timeChangeValue_ += 60 * 60 * 1000;
						MyFormBase.apdat_.serverUnixTime_ = MyFormBase.apdat_.GetNowTime();
					}
				}
				if(select_ == i++)
				{
					// One test covers both keys, so this flag inverts once per tick even if both
					// are held. The item grants, flags and stock below are applied on every press
					// and are not undone when the flag turns off.
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) || canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.allMenuOpen_ = ReverseBoolean(GameForm.allMenuOpen_);
						GameForm.AddHaveItem(67);
						GameForm.AddHaveItem(40);
						GameForm.flag_list[17] = true;
						GameForm.flag_list[77] = true;
						GameForm.flag_list[78] = true;
						GameForm.flag_list[83] = true;
						GameForm.flag_list[111] = true;
						MyFormBase.apdat_.save_.ints[77] = 1;
						GameForm.AddItemStock(1, 1);
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.drawDebugInfo_ = ReverseBoolean(GameForm.drawDebugInfo_);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.drawDebugInfo_ = ReverseBoolean(GameForm.drawDebugInfo_);                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.drawDebugMemory_ = ReverseBoolean(GameForm.drawDebugMemory_);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.drawDebugMemory_ = ReverseBoolean(GameForm.drawDebugMemory_);                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.EndAllMoveSaleLog();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.SeeMoveSaleLog();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.DiscoverAllMoveSellCustomer();
					}
				}
				// Make points change by 1, then are clamped down to the limit. Only the upper
				// bound is enforced here.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.SubMakePoint(1);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.AddMakePoint(1);
					}
					if(GameForm.GetMakePointNow() > GameForm.GetMakePointLimit())
					{
						GameForm.SetMakePointNow(GameForm.GetMakePointLimit());
					}
				}
				// The limit changes by 1 with a floor of 1; a limit of 1 after LEFT reaches 0 and
				// is put back to 1. The current value is then clamped to the new limit, so
				// lowering the limit can also lower the current points.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.ExtendMakePointLimit(-1);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.ExtendMakePointLimit(1);
					}
					if(GameForm.GetMakePointLimit() <= 0)
					{
						GameForm.SetMakePointLimit(1);
					}
					if(GameForm.GetMakePointNow() > GameForm.GetMakePointLimit())
					{
						GameForm.SetMakePointNow(GameForm.GetMakePointLimit());
					}
				}
				// No action for this slot. It still takes a row index, which keeps later rows
				// aligned with their labels.
				if(select_ == i++)
				{
					
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						AppData.SetAllInteriorAvailable();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.admobOff_ = ReverseBoolean(GameForm.admobOff_);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.admobOff_ = ReverseBoolean(GameForm.admobOff_);                   
					}
				}
				// Toggles save slots 40 and 97 together. Each becomes 1 if it was 0 and 0
				// otherwise, so any other nonzero value also goes to 0. The displayed value reads
				// slot 40 only.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						if(MyFormBase.apdat_.save_.ints[40] == 0)
						{
							MyFormBase.apdat_.save_.ints[40] = 1;
						}
						else
						{
							MyFormBase.apdat_.save_.ints[40] = 0;
						}
						if(MyFormBase.apdat_.save_.ints[97] == 0)
						{
							MyFormBase.apdat_.save_.ints[97] = 1;
						}
						else
						{
							MyFormBase.apdat_.save_.ints[97] = 0;
						}
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						if(MyFormBase.apdat_.save_.ints[40] == 0)
						{
							MyFormBase.apdat_.save_.ints[40] = 1;
						}
						else
						{
							MyFormBase.apdat_.save_.ints[40] = 0;
						}
						if(MyFormBase.apdat_.save_.ints[97] == 0)
						{
							MyFormBase.apdat_.save_.ints[97] = 1;
						}
						else
						{
							MyFormBase.apdat_.save_.ints[97] = 0;
						}
					}
				}
				// The level is stored as 0..98 and shown plus one, so the display runs 1..99.
				// Clamping follows the LEFT/RIGHT change, so an out-of-range step is undone in the
				// same frame. DECIDE on this row also runs MoveSellCheckNewEvent.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.secureMoveLevel_ = new SecureInt(MyFormBase.apdat_.secureMoveLevel_.Get() - 1);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.secureMoveLevel_ = new SecureInt(MyFormBase.apdat_.secureMoveLevel_.Get() + 1);
					}
					if(MyFormBase.apdat_.secureMoveLevel_.Get() < 0)
					{
						MyFormBase.apdat_.secureMoveLevel_ = new SecureInt(0);
					}
					if(MyFormBase.apdat_.secureMoveLevel_.Get() > 98)
					{
						MyFormBase.apdat_.secureMoveLevel_ = new SecureInt(98);
					}
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.MoveSellCheckNewEvent();
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Adds move-sale items 0 to 62.
						for(int j = 0; j < 63; j++)
						{
							GameForm.AddNewMoveItem(j);
						}
					}
				}
				// The year has a floor of 0 and no ceiling. The month below is kept within 0..11
				// and shown as 1..12.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.save_.ints[1] = AppData.ClampMin(MyFormBase.apdat_.save_.ints[1] - 1, 0);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.save_.ints[1]++;           
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.save_.ints[2] = AppData.ClampMin(MyFormBase.apdat_.save_.ints[2] - 1, 0);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.save_.ints[2] = AppData.ClampMax(MyFormBase.apdat_.save_.ints[2] + 1, 11);
					}
				}
				// The hour slot moves by 600 per tick with no bound, and the cell shows the stored
				// value plus one.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.save_.ints[4] -= 600;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.save_.ints[4] += 600;
					}
				}
				// Flips sys slot 6 between 0 and 1. Adding 2 before the modulo keeps the left side
				// non-negative: 0 → (0-1+2)%2 = 1 and 1 → (1+1+2)%2 = 0.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						MyFormBase.apdat_.sys_.ints[6] = (MyFormBase.apdat_.sys_.ints[6] - 1 + 2) % 2;                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						MyFormBase.apdat_.sys_.ints[6] = (MyFormBase.apdat_.sys_.ints[6] + 1 + 2) % 2;
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
				    	// Opens contests 1 to 23 through AddAvailConcour and sets flag 17.
				    	for(int j = 1; j < 24; j++)
				    	{
							GameForm.AddAvailConcour(j);
				    	}
				    	GameForm.flag_list[17] = true;
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
				    	// Writes the table directly for contests 1 to 16: entries 1..15 get 4 and
				    	// entry 16 gets 3. The new flags for those entries are cleared. Entry 0 is
				    	// left untouched.
				    	for(int j = 1; j < 17; j++)
				    	{
				    		if(j == 16)
				    		{
				    			GameForm.availConcours_[j] = 3;
				    			GameForm.newFlagConcour_[j] = false;
				    		}
				    		else
				    		{
				    			GameForm.availConcours_[j] = 4;
				    			GameForm.newFlagConcour_[j] = false;
				    		}
				    	}
				    	GameForm.flag_list[17] = true;
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.changeConcourLv = ReverseBoolean(GameForm.changeConcourLv);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.changeConcourLv = ReverseBoolean(GameForm.changeConcourLv);                   
					}
				}
				if(select_ == i++)
				{
					// Makes clerks 1–7, 9–15, 18 and 19 available. Ids 8, 16 and 17 are not in the
					// list.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						GameForm.SetClerkAvailable(1);
						GameForm.SetClerkAvailable(2);
						GameForm.SetClerkAvailable(3);
						GameForm.SetClerkAvailable(4);
						GameForm.SetClerkAvailable(5);
						GameForm.SetClerkAvailable(6);
						GameForm.SetClerkAvailable(7);
						GameForm.SetClerkAvailable(9);
						GameForm.SetClerkAvailable(10);
						GameForm.SetClerkAvailable(11);
						GameForm.SetClerkAvailable(12);
						GameForm.SetClerkAvailable(13);
						GameForm.SetClerkAvailable(14);
						GameForm.SetClerkAvailable(15);
						GameForm.SetClerkAvailable(18);
						GameForm.SetClerkAvailable(19);
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Calls SetProductionAvail for indices 0 to 10.
						for(int j = 0; j < 11; j++)
						{
							GameForm.SetProductionAvail(j);
						}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Calls AddAvailShelfKind for kinds 1 to 9; kind 0 is not passed.
						for(int j = 1; j < 10; j++)
						{
							GameForm.AddAvailShelfKind(j);
						}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// For customers 21 to 84: register each one, set the first-visit check to
				    	// 2, and set firstComeInShop_ to true. The inner loop writes the same
				    	// field requestLvC_-2 times, so the field only changes when requestLvC_ is
				    	// at least 3.
				    	for(int j = 21; j < 85; j++)
				    	{
				    		GameForm.SetNewCustomer(j);
							GameForm.checkFirstComeInCustomer_[j] = 2;
				    		for(int k = 0; k < ((Human) GameForm.humans_.ElementAt(j)).requestLvC_ - 2; k++)
				    		{
                            	((Human) GameForm.humans_.ElementAt(j)).firstComeInShop_ = true;
				    		}
				    	}
			   		}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{             
				    	// Same steps for customers 70 to 84, but firstComeInShop_ becomes false.
				    	// It is again written only when requestLvC_ is at least 3.
				    	for(int j = 70; j < 85; j++)
				    	{
				    		GameForm.SetNewCustomer(j);
							GameForm.checkFirstComeInCustomer_[j] = 2;
				    		for(int k = 0; k < ((Human) GameForm.humans_.ElementAt(j)).requestLvC_ - 2; k++)
				    		{
								((Human) GameForm.humans_.ElementAt(j)).firstComeInShop_ = false;
				    		}
				    	}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
				    	// Same as the row above, limited to customers 75 to 84.
				    	for(int j = 75; j < 85; j++)
				    	{
				    		GameForm.SetNewCustomer(j);
							GameForm.checkFirstComeInCustomer_[j] = 2;
				    		for(int k = 0; k < ((Human) GameForm.humans_.ElementAt(j)).requestLvC_ - 2; k++)
				    		{
								((Human) GameForm.humans_.ElementAt(j)).firstComeInShop_ = false;
				    		}
				    	}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Sets charge, speed and making speed to 2000 for clerks 0 to 19.
						// GameForm.clerk_ must hold at least 20 entries.
						for(int j = 0; j < 20; j++)
						{
							((Human) GameForm.clerk_.ElementAt(j)).charge_ = 2000;
							((Human) GameForm.clerk_.ElementAt(j)).speed_ = 2000;
							((Human) GameForm.clerk_.ElementAt(j)).makingSpeed_ = 2000;
						}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Ten rounds of adding one unit of each listed stock id. Item 66 uses the
						// single-argument AddItemStock overload. Stock entries 90 to 94 are then
						// set to exactly 1, and save slot 77 is set as in the all-menu row.
						for(int j = 0; j < 10; j++)
						{
							GameForm.AddItemStock(38, 1);
							GameForm.AddItemStock(4, 1);
							GameForm.AddItemStock(5, 1);
							GameForm.AddItemStock(2, 1);
							GameForm.AddItemStock(3, 1);
							GameForm.AddItemStock(9, 1);
							GameForm.AddItemStock(7, 1);
							GameForm.AddItemStock(8, 1);
							GameForm.AddItemStock(6, 1);
							GameForm.AddItemStock(10, 1);
							GameForm.AddItemStock(36, 1);
							GameForm.AddItemStock(37, 1);
							GameForm.AddItemStock(39, 1);
							GameForm.AddItemStock(40, 1);
							GameForm.AddItemStock(68, 1);
							GameForm.AddItemStock(41, 1);
							GameForm.AddItemStock(42, 1);
							GameForm.AddItemStock(43, 1);
							GameForm.AddItemStock(44, 1);
							GameForm.AddItemStock(45, 1);
							GameForm.AddItemStock(46, 1);
							GameForm.AddItemStock(47, 1);
							GameForm.AddItemStock(48, 1);
							GameForm.AddItemStock(49, 1);
							GameForm.AddItemStock(50, 1);
							GameForm.AddItemStock(51, 1);
							GameForm.AddItemStock(52, 1);
							GameForm.AddItemStock(53, 1);
							GameForm.AddItemStock(54, 1);
							GameForm.AddItemStock(55, 1);
							GameForm.AddItemStock(56, 1);
							GameForm.AddItemStock(57, 1);
							GameForm.AddItemStock(58, 1);
							GameForm.AddItemStock(59, 1);
							GameForm.AddItemStock(60, 1);
							GameForm.AddItemStock(61, 1);
							GameForm.AddItemStock(62, 1);
							GameForm.AddItemStock(63, 1);
							GameForm.AddItemStock(64, 1);
							GameForm.AddItemStock(65, 1);
							GameForm.AddItemStock(66);
							GameForm.AddItemStock(67, 1);
							GameForm.AddItemStock(75, 1);
							GameForm.AddItemStock(76, 1);
							GameForm.AddItemStock(77, 1);
							GameForm.AddItemStock(78, 1);
							GameForm.AddItemStock(79, 1);
							GameForm.AddItemStock(80, 1);
							GameForm.AddItemStock(81, 1);
							GameForm.AddItemStock(82, 1);
							GameForm.AddItemStock(83, 1);
							GameForm.AddItemStock(84, 1);
							GameForm.AddItemStock(85, 1);
							GameForm.AddItemStock(86, 1);
							GameForm.AddItemStock(87, 1);
							GameForm.AddItemStock(88, 1);
							GameForm.AddItemStock(89, 1);
							GameForm.AddItemStock(90, 1);
							GameForm.AddItemStock(91, 1);
							GameForm.AddItemStock(92, 1);
							GameForm.AddItemStock(93, 1);
							GameForm.AddItemStock(94, 1);
						}
						GameForm.shop_item_stock[90] = 1;
						GameForm.shop_item_stock[91] = 1;
						GameForm.shop_item_stock[92] = 1;
						GameForm.shop_item_stock[93] = 1;
						GameForm.shop_item_stock[94] = 1;
						MyFormBase.apdat_.save_.ints[77] = 1;
					}
				}
				if(select_ == i++)
				{
					// Adds one unit each of stock ids 41 to 47 and sets save slot 77.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	GameForm.AddItemStock(41, 1);
				    	GameForm.AddItemStock(42, 1);
				    	GameForm.AddItemStock(43, 1);
				    	GameForm.AddItemStock(44, 1);
				    	GameForm.AddItemStock(45, 1);
				    	GameForm.AddItemStock(46, 1);
				    	GameForm.AddItemStock(47, 1);
				    	MyFormBase.apdat_.save_.ints[77] = 1;
				    }
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// Calls AddHaveItem(5) four times, adding item 5 once per call.
				    	for(int j = 0; j < 4; j++)
				    	{
							GameForm.AddHaveItem(5);
				    	}
			    	}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.debugDrawLikeIcon_ = ReverseBoolean(GameForm.debugDrawLikeIcon_);                   
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.debugDrawLikeIcon_ = ReverseBoolean(GameForm.debugDrawLikeIcon_ );                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.winConcourForce_ = ReverseBoolean(GameForm.winConcourForce_);                      
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.winConcourForce_ = ReverseBoolean(GameForm.winConcourForce_ );
					}
				}
				if(select_ == i++)
				{
					// Raises every production level by one with no ceiling.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						for(int j = 0; j < GameForm.productionLv_.Length; j++)
						{
							GameForm.productionLv_[j]++;
						}
					}
				}
				if(select_ == i++)
				{
					// Save slot 38 is used as the current production index. Adding 99,999 to all
					// three needed-experience arrays lets CheckProductionLevelUp pass. On success
					// the next index is unlocked and announced: with slot 38 = 2, production 3
					// becomes available.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	GameForm.productionNeedExpVolume_[MyFormBase.apdat_.save_.ints[38]] += 99999;
				    	GameForm.productionNeedExpTaste_[MyFormBase.apdat_.save_.ints[38]] += 99999;
				    	GameForm.productionNeedExpFlavor_[MyFormBase.apdat_.save_.ints[38]] += 99999;
				    	if(GameForm.CheckProductionLevelUp(MyFormBase.apdat_.save_.ints[38]))
						{
							GameForm.SetProductionAvail(MyFormBase.apdat_.save_.ints[38] + 1);
							GameForm.newProductionMessage_ = MyFormBase.apdat_.save_.ints[38] + 1;
						}
				    }
				}
				if(select_ == i++)
				{
					// DECIDE is tested before LEFT/RIGHT, so it applies the group chosen in
					// earlier frames rather than one changed in this frame.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
				      	SetConvCheck(contestConvCheck_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						contestConvCheck_ -= 1;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
				    	contestConvCheck_ += 1;
					}
					if(contestConvCheck_ < 0)
					{
						contestConvCheck_ = 0;
					}
					if(contestConvCheck_ > 9)
					{
						contestConvCheck_ = 9;
					}
				}
				// The talk index wraps at both ends. With five talks, LEFT from 0 gives 4 and
				// RIGHT from 4 gives 0. DECIDE pushes a talk form for the chosen entry.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						talkNum_ -= 1;
                   		if(talkNum_ < 0)
                    	{
							talkNum_ = TalkString.TALK_LIST.Length - 1;
                    	}
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						talkNum_ += 1;
						if(talkNum_ > TalkString.TALK_LIST.Length - 1)
						{
							talkNum_ = 0;
						}
					}
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						Push(SubForm.MakeTalkForm(TalkString.TALK_LIST[talkNum_]));
					}
				}
				// Wrap-around movement over this page's row count. With 56 rows, UP from row 0
				// gives (0-1+56)%56 = 55.
				if(canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_ = (select_ - 1 + i) % i;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1 + i) % i;
				}
				// Keeps the highlight inside the 15-row window. With scrollValue_ 0 and select_
				// 20, the window becomes rows 6–20, with the highlight on its last line.
				if(select_ >= scrollValue_ + 15)
				{
					scrollValue_ = select_ - 14;
				}
				if(select_ < scrollValue_)
				{
					scrollValue_ = select_;
				}
				// Pulls the window back so it never starts past the last full screen. With 56 rows
				// it stops at 41.
				while(scrollValue_ > 0 && GetText()[page_].Length < scrollValue_ + 15)
				{
					scrollValue_--;
				}
			}
			else if(page_ == 1)
			{
				// Navigation row, same behaviour as on page 0.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) && page_ != 0)
					{
						page_--;
						select_ = 0;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						page_++;
						select_ = 0;
					}
				}
				if(select_ == i++)
	    		{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
			    		// Sets endTerm_ to 0 on every entry of availDendouAll_, iterated by its
			    		// Size().
			    		for(int j = 0; j < GameForm.availDendouAll_.Size(); j++)
			    		{
			    			((Dendou) GameForm.availDendouAll_.ElementAt(j)).endTerm_ = 0;
			    		}
		    		}
		    	}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.allWeekly_ = ReverseBoolean(GameForm.allWeekly_);                  
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.allWeekly_ = ReverseBoolean(GameForm.allWeekly_);                  
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Scans material ids 0 to 161, skipping 69, 71 and every id from 114 up
						// (131 is listed twice, which changes nothing). Only ids that
						// CheckDammyData rejects are marked available. Items 42 to 65 inclusive
						// are then added, 24 in all.
						for(int j = 0; j < 162; j++)
						{
							if(j == 69 || j == 71 || 
							   j == 114 || j == 115 || j == 116 || j == 117 || j == 118 || j == 119 || j == 120 || 
							   j == 121 || j == 122 || j == 123 || j == 124 || j == 125 || j == 126 || j == 127 || 
							   j == 128 || j == 129 || j == 130 || j == 131 || j == 131 || j == 132 || j == 133 || 
							   j == 134 || j == 135 || j == 136 || j == 137 || j == 138 || j == 139 || j == 140 || 
							   j == 141 || j == 142 || j == 143 || j == 144 || j == 145 || j == 146 || j == 147 || 
							   j == 148 || j == 149 || j == 150 || j == 151 || j == 152 || j == 153 || j == 154 || 
							   j == 155 || j == 156 || j == 157 || j == 158 || j == 159 || j == 160 || j == 161)
							{
								continue;
							}
				    		if(!Material.CheckDammyData(j))
				    		{
				    			GameForm.availList_[j] = true;
				    		}
				    	}
				       	for(int j = 42; j <= 65; j++)
				    	{
							GameForm.AddHaveItem(j);
				    	}
			    	}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// Calls LevelUp once on customers 21 to 84.
				    	for(int j = 21; j < 85; j++)
				    	{
				    		((Human) GameForm.humans_.ElementAt(j)).LevelUp();
				    	}
			    	}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// Calls LevelUp once on materials 0 to 161, so materialAll_ must hold at
				    	// least 162 entries.
				    	for(int j = 0; j < 162; j++)
				    	{
				    		((Material) GameForm.materialAll_.ElementAt(j)).LevelUp();
				    	}
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// For customers 21 to 84, sets all four request-done flags and calls
				    	// LevelUp, ten times each. The flags are assigned again before every one
				    	// of the ten calls.
				    	for(int j = 21; j < 85; j++)
				    	{
				    		for(int k = 0; k < 10; k++)
				    		{
				    			((Human) GameForm.humans_.ElementAt(j)).requestDoneA_ = true;
								((Human) GameForm.humans_.ElementAt(j)).requestDoneB_ = true;
								((Human) GameForm.humans_.ElementAt(j)).requestDoneC_ = true;
								((Human) GameForm.humans_.ElementAt(j)).requestDoneD_ = true;
					   			((Human) GameForm.humans_.ElementAt(j)).LevelUp();
					   		}
				       	}
				    }
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				    	// Ten LevelUp calls per material for ids 0 to 161.
				    	for(int j = 0; j < 162; j++)
				    	{
					   		for(int k = 0; k < 10; k++)
					   		{
					   			((Material) GameForm.materialAll_.ElementAt(j)).LevelUp();
					   		}
				    	}
				    }
				}
				if(select_ == i++)
				{
					// Enters the sprite viewer with the lowest character id, 20. The viewer's menu
					// line, pose and direction are not reset, so they keep the values left by the
					// last visit.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
            			selBodyLower_ = 0;
            			selBodyUpper_ = 0;
            			selHead_ = 0;
            			select_ = 0;
            			charaSelect_ = 20;
            			state_ = STATE_CHARA_IMG;
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.debugFPS_ = ReverseBoolean(GameForm.debugFPS_);                  
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.debugFPS_ = ReverseBoolean(GameForm.debugFPS_ );                   
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Calls GameForm.SetFinal directly, with no confirmation step.
						GameForm.SetFinal();
					}
				}
				if(select_ == i++)
				{
					// Pushes a news form with a fixed long body and a short heading.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						string aaa = "あああああああああああああああああああいいいいいいいいいいいいいいいいいいいいいいいいいいいいいいううううううううううううううええええええええええええええええええええええええええおおおおおおかかかかかかかかかかかかかかかかかかかかかききききききききききき";
						Push(SubForm.MakeNewsForm(aaa, "見出し"));
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Picks one of four fixed material ids. If AppData.Random returns a value
						// with no case, rand stays 0 and material 0 is shown.
						int rand = 0;
						switch(AppData.Random(4))
						{
							case 0:
								rand = 68;
								break;
							case 1:
								rand = 32;
								break;
							case 2:
								rand = 72;
								break;
							case 3:
								rand = 76;
								break;
						}
						Push(SubForm.MakeGetNewMaterialForm(new Material(rand)));
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				    {
				   		// Makes invest ids 6–25, 29–48 and 51 available.
				   		for(int j = 6; j < 26; j++)
				    	{
							GameForm.SetInvestAvailable_(j);
				    	}
				    	for(int j = 29; j < 49; j++)
				    	{
							GameForm.SetInvestAvailable_(j);
				    	}
				    	GameForm.SetInvestAvailable_(51);
				    }
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
                		// Writes 99,999 straight into save slot 166.
                		MyFormBase.apdat_.save_.ints[166] = 99999;
                    }
                }
				if(canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_ = (select_ - 1 + i) % i;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1 + i) % i;
				}
				if(select_ >= scrollValue_ + 15)
				{
					scrollValue_ = select_ - 14;
				}
				if(select_ < scrollValue_)
				{
					scrollValue_ = select_;
				}
				while(scrollValue_ > 0 && GetText()[page_].Length < scrollValue_ + 15)
				{
					scrollValue_--;
				}
			}
			else if(page_ == 2)
			{
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) && page_ != 0)
					{
						page_--;
						select_ = 0;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						page_++;
						select_ = 0;
					}
				}
				// The left operand of && is always evaluated, so i++ still advances on every frame
				// and later rows keep their indices. Only the DECIDE check is skipped. When it
				// fires, Update returns at once, skipping this frame's navigation and soft-key
				// handling.
				if(select_ == i++ && canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
            		return Push(SubForm.MakeClearPointForm());
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.debugKey_ = ReverseBoolean(GameForm.debugKey_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.debugKey_ = ReverseBoolean(GameForm.debugKey_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableAllUpdate_ = ReverseBoolean(GameForm.enableAllUpdate_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableAllUpdate_ = ReverseBoolean(GameForm.enableAllUpdate_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableHumanUpdate_ = ReverseBoolean(GameForm.enableHumanUpdate_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableHumanUpdate_ = ReverseBoolean(GameForm.enableHumanUpdate_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableShelfUpdate_ = ReverseBoolean(GameForm.enableShelfUpdate_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableShelfUpdate_ = ReverseBoolean(GameForm.enableShelfUpdate_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableSweetsUpdate_ = ReverseBoolean(GameForm.enableSweetsUpdate_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableSweetsUpdate_ = ReverseBoolean(GameForm.enableSweetsUpdate_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableDoughUpdate_ = ReverseBoolean(GameForm.enableDoughUpdate_);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableDoughUpdate_ = ReverseBoolean(GameForm.enableDoughUpdate_ );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableDrawAll = ReverseBoolean(GameForm.enableDrawAll);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableDrawAll = ReverseBoolean(GameForm.enableDrawAll );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableDrawZSort = ReverseBoolean(GameForm.enableDrawZSort);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableDrawZSort = ReverseBoolean(GameForm.enableDrawZSort );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.enableDrawTable = ReverseBoolean(GameForm.enableDrawTable);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.enableDrawTable = ReverseBoolean(GameForm.enableDrawTable );
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Adds the goods on shelf index 1, the second shelf, as a new recipe.
						GameForm.AddNewRecipe(((Shelf) GameForm.shelf_.ElementAt(1)).goods_, true);
                	}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
					{
						GameForm.drawMenuBlack = ReverseBoolean(GameForm.drawMenuBlack);
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						GameForm.drawMenuBlack = ReverseBoolean(GameForm.drawMenuBlack );
					}
				}
				if(canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_ = (select_ - 1 + i) % i;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1 + i) % i;
				}
				if(select_ >= scrollValue_ + 15)
				{
					scrollValue_ = select_ - 14;
				}
				if(select_ < scrollValue_)
				{
					scrollValue_ = select_;
				}
				while(scrollValue_ > 0 && GetText()[page_].Length < scrollValue_ + 15)
				{
					scrollValue_--;
				}
			}
			else if(page_ == 3)
			{
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) && page_ != 0)
					{
						page_--;
						select_ = 0;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
						page_++;
						select_ = 0;
					}
				}
				if(select_ == i++)
				{
					// The page 3 rows push Labo and chara-make sub-forms with fixed title strings.
					// The menu stays underneath them on the form stack.
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						Push(SubForm.MakeLaboEventChallengeForm("挑戦テスト"));
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						Push(SubForm.MakeLaboEventOKForm("成功テスト"));
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						Push(SubForm.MakeLaboEventNGForm("失敗テスト"));
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						Push(SubForm.MakeCharaMakeMenuForm());
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// The three fields of customers 75 to 84 are logged before anything is
						// written, so the log shows the values prior to the reset. The customers
						// are then cleared: limits and counts go to 0, exist_ to false, InitGoHome
						// and ClearScript are called, and friendId_ is set to -1.
						kairo.unity.util.Log.Info("GameForm.humans_[75].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(75)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[76].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(76)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[77].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(77)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[78].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(78)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[79].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(79)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[80].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(80)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[81].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(81)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[82].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(82)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[83].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(83)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[84].comeAmountLimit_ = " + ((Human) GameForm.humans_.ElementAt(84)).comeAmountLimit_);
						kairo.unity.util.Log.Info("GameForm.humans_[75].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(75)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[76].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(76)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[77].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(77)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[78].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(78)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[79].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(79)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[80].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(80)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[81].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(81)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[82].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(82)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[83].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(83)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[84].comeAmountCount_ = " + ((Human) GameForm.humans_.ElementAt(84)).comeAmountCount_);
						kairo.unity.util.Log.Info("GameForm.humans_[75].exist_ = " + ((Human) GameForm.humans_.ElementAt(75)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[76].exist_ = " + ((Human) GameForm.humans_.ElementAt(76)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[77].exist_ = " + ((Human) GameForm.humans_.ElementAt(77)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[78].exist_ = " + ((Human) GameForm.humans_.ElementAt(78)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[79].exist_ = " + ((Human) GameForm.humans_.ElementAt(79)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[80].exist_ = " + ((Human) GameForm.humans_.ElementAt(80)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[81].exist_ = " + ((Human) GameForm.humans_.ElementAt(81)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[82].exist_ = " + ((Human) GameForm.humans_.ElementAt(82)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[83].exist_ = " + ((Human) GameForm.humans_.ElementAt(83)).exist_);
						kairo.unity.util.Log.Info("GameForm.humans_[84].exist_ = " + ((Human) GameForm.humans_.ElementAt(84)).exist_);
						((Human) GameForm.humans_.ElementAt(75)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(76)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(77)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(78)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(79)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(80)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(81)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(82)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(83)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(84)).comeAmountLimit_ = 0;
						((Human) GameForm.humans_.ElementAt(75)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(76)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(77)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(78)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(79)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(80)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(81)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(82)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(83)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(84)).comeAmountCount_ = 0;
						((Human) GameForm.humans_.ElementAt(75)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(76)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(77)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(78)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(79)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(80)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(81)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(82)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(83)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(84)).exist_ = false;
						((Human) GameForm.humans_.ElementAt(75)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(76)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(77)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(78)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(79)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(80)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(81)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(82)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(83)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(84)).InitGoHome();
						((Human) GameForm.humans_.ElementAt(75)).ClearScript();
						((Human) GameForm.humans_.ElementAt(76)).ClearScript();
						((Human) GameForm.humans_.ElementAt(77)).ClearScript();
						((Human) GameForm.humans_.ElementAt(78)).ClearScript();
						((Human) GameForm.humans_.ElementAt(79)).ClearScript();
						((Human) GameForm.humans_.ElementAt(80)).ClearScript();
						((Human) GameForm.humans_.ElementAt(81)).ClearScript();
						((Human) GameForm.humans_.ElementAt(82)).ClearScript();
						((Human) GameForm.humans_.ElementAt(83)).ClearScript();
						((Human) GameForm.humans_.ElementAt(84)).ClearScript();
						((Human) GameForm.humans_.ElementAt(75)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(76)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(77)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(78)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(79)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(80)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(81)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(82)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(83)).friendId_ = -1;
						((Human) GameForm.humans_.ElementAt(84)).friendId_ = -1;
					}
				}
				if(select_ == i++)
				{
					if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// Gives customers 75 to 84 random money levels and satisfaction values
						// from AppData.Random, and marks all four requests done.
						for(int j = 75; j < 85; j++)
						{
							((Human) GameForm.humans_.ElementAt(j)).money_lv_ = AppData.Random(99);
							((Human) GameForm.humans_.ElementAt(j)).satisfaction_ = AppData.Random(999);
							((Human) GameForm.humans_.ElementAt(j)).requestDoneA_ = true;
							((Human) GameForm.humans_.ElementAt(j)).requestDoneB_ = true;
							((Human) GameForm.humans_.ElementAt(j)).requestDoneC_ = true;
							((Human) GameForm.humans_.ElementAt(j)).requestDoneD_ = true;
						}
					}
				}
				if(canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_ = (select_ - 1 + i) % i;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1 + i) % i;
				}
				if(select_ >= scrollValue_ + 15)
				{
					scrollValue_ = select_ - 14;
				}
				if(select_ < scrollValue_)
				{
					scrollValue_ = select_;
				}
				while(scrollValue_ > 0 && GetText()[page_].Length < scrollValue_ + 15)
				{
					scrollValue_--;
				}
			}
			else if(page_ == 4)
			{
				// Page 4 only supports going back. Its RIGHT handler is empty, so page_ never goes
				// past 4, the last index of the GetText array.
				if(select_ == i++)
				{
					if(canvas_.CheckKeyRepeat((int)KEY.LEFT) && page_ != 0)
					{
						page_--;
						select_ = 0;
					}
					if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
					{
					}
				}
				// Second slot with no action. It makes i equal 2, so UP/DOWN move select_ between
				// 0 and 1.
				if(select_ == i++)
				{
				}
				if(canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_ = (select_ - 1 + i) % i;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1 + i) % i;
				}
				if(select_ >= scrollValue_ + 15)
				{
					scrollValue_ = select_ - 14;
				}
				if(select_ < scrollValue_)
				{
					scrollValue_ = select_;
				}
				while(scrollValue_ > 0 && GetText()[page_].Length < scrollValue_ + 15)
				{
					scrollValue_--;
				}
			}
			// Checked after the page branch, so actions triggered by keys in this frame have
			// already been applied before the form is popped.
			if(MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return formMan_.Pop();
			}
		}
		else if(state_ == STATE_CHARA_IMG)
		{
			// Moves between the viewer's three selectors with no wrap.
			if(canvas_.CheckKeyRepeat((int)KEY.UP))
			{
				selectHumanMenu_ = selectHumanMenu_ - 1;
			}
			if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
			{
				selectHumanMenu_ = selectHumanMenu_ + 1;
			}
			if(selectHumanMenu_ == 0)
			{   
				if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
				{
					charaSelect_ = charaSelect_ - 1;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
				{
					charaSelect_ = charaSelect_ + 1;
				}
				// Wraps the id within 20..74 inclusive: LEFT from 20 gives 19, which becomes 74.
				if(charaSelect_ < 20)
				{
					charaSelect_ = 74;
				}
				if(charaSelect_ > 74)
				{
					charaSelect_ = 20;
				}       
			}
			if(selectHumanMenu_ == 1)
			{   
				if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
				{
					selectState_ = selectState_ - 1;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
				{
					selectState_ = selectState_ + 1;
				}
				// Wraps the pose index over stateList: RIGHT from 2 gives 3, which becomes 0.
				if(selectState_ >= stateList.Length)
				{
					selectState_ = 0;
				}
				else if(selectState_ < 0)
				{
					selectState_ = stateList.Length - 1;
				}
			}
			if(selectHumanMenu_ == 2)
			{
				if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
				{
					selectDir_--;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
				{
					selectDir_++;
				}
				// Wraps the direction within 0..3.
				if(selectDir_ >= 4)
				{
					selectDir_ = 0;
				}
				else if(selectDir_ < 0)
				{
					selectDir_ = 3;
				}
			}
			// Back returns to the row menu at the top. page_ is unchanged, so the menu reopens on
			// the page that launched the viewer.
			if(MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				state_ = STATE_MAIN;
				select_ = 0;
				scrollValue_ = 0;
			}
		}
		else if(state_ == STATE_CHARA)
		{
			// This mode has a single slot, so i ends at 1 and UP/DOWN always leave select_ at 0.
			// LEFT/RIGHT wrap selHuman_ over apdat_.characters_.Length.
			int i = 0;
			if(select_ == i++)
			{
				if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
				{
					selHuman_ = (selHuman_ - 1 + MyFormBase.apdat_.characters_.Length) % MyFormBase.apdat_.characters_.Length;
				}
				if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
				{
					selHuman_ = (selHuman_ + 1 + MyFormBase.apdat_.characters_.Length) % MyFormBase.apdat_.characters_.Length;
				}
			}
			if(canvas_.CheckKeyRepeat((int)KEY.UP))
			{
				select_ = (select_ - 1 + i) % i;
			}
			if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
			{
				select_ = (select_ + 1 + i) % i;
			}
			if(MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				state_ = STATE_MAIN;
				select_ = 0;
				scrollValue_ = 0;
			}
		}
		else if(state_ == STATE_CLOTH)
		{
			if(canvas_.CheckKeyRepeat((int)KEY.LEFT))
			{
				// Toggles page_ between 0 and 1 with the same +2 modulo pattern used for the sys
				// speed slot. Both values are valid GetText indices, so the top of Update stays in
				// range.
				page_ = (page_ - 1 + 2) % 2;
			}
			if(canvas_.CheckKeyRepeat((int)KEY.RIGHT))
			{
				page_ = (page_ + 1 + 2) % 2;
			}

			if(canvas_.CheckKeyRepeat((int)KEY.UP))
			{
			}
			if(canvas_.CheckKeyRepeat((int)KEY.DOWN))
			{
			}

			// Keeps select_ inside the 15-row window, as the row menu does.
			if(select_ >= scrollValue_ + 15)
			{
				scrollValue_ = select_ - 14;
			}
			if(select_ < scrollValue_)
			{
				scrollValue_ = select_;
			}
			// Back resets select_ and scroll but leaves page_ at 0 or 1, so the row menu then
			// shows that page.
			if(MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				state_ = STATE_MAIN;
				select_ = 0;
				scrollValue_ = 0;
			}
		}
		// Returning true keeps the form on the stack for the next frame.
		return true;
	}
		
	private void AllCustomerOn()
	{
	}
		
	private void AllJobOn()
	{
	}
		
	private void AllMakerFriendShipOn()
	{
	}
		
	private void AllClerkEmploymentOn()
	{
	}
		
	private void AllChipOn()
	{
	}
		
	private void AllClothesOn()
	{
	}
		
	private void AllItemOn()
	{
	}
		
	private void AllMakerOn()
	{
	}
		
	private void AllMakerContractOn()
	{
	}
		
	private void AllClothesMaximum()
	{
	}
		
	private void AllStageOn()
	{
	}
		
	private void AllFloorOn()
	{
	}
		
	/// <summary>
	/// Clears the screen to black and draws the current mode. It then draws the touch buttons and,
	/// on page 4, the animation strips over whatever mode is showing.
	/// </summary>
	public override void Draw(Graphics g)
	{
		base.Draw(g);
		string[][] textGroup = GetText()[page_];
		int screenW = Canvas.GetInstance().GetWidth();
		int screenH = Canvas.GetInstance().GetHeight();
		g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
		g.FillRect(0f, 0f, (float)screenW, (float)screenH);
		if(state_ == STATE_MAIN)
		{
			// The scroll bar gets the current offset, the last row index (row count minus one) and
			// the 15-row window size.
			MyFormBase.apdat_.DrawVerticalScroll(g, 232, 1, 3, 238, scrollValue_, GetText()[page_].Length - 1, 15);

			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			// Prints up to 15 rows at a 14-pixel pitch starting at y 10: labels at x 20, values at
			// x 120, and a marker at x 5 on the selected row. The bound check stops the loop at
			// the end of short pages.
			for(int j = 0; j < 15; j++)
			{
				int rowIndex = scrollValue_ + j;
				if(rowIndex < textGroup.Length)
				{
					g.DrawString(textGroup[rowIndex][0], 20f, 10 + j * 14);
					g.DrawString(textGroup[rowIndex][1], 120f, 10 + j * 14);
					if(select_ == rowIndex)
					{
						g.DrawString("○", 5f, 10 + j * 14);
					}
				}
			}
			// The post-decrement shows the message while the count was still positive before this
			// call. With ShowText's 20, the line appears for 20 main-menu draws.
			if(wait_-- > 0)
			{
				g.SetColor(Graphics.GetColorOfRGB(0, 255, 255));
				g.DrawString(text_, 2f, screenH - 14);
			}
		}
		else if(state_ == STATE_CHARA_IMG)
		{
			// A new Character is built from charaSelect_ on every draw, so an id change shows on
			// the next frame. The pose comes from stateList and the sprite frame advances with the
			// same overflow guard as frame_.
			Character character = new Character(charaSelect_);
			debugHuman.SetCharacter(character);
			debugHuman.exist_ = true;
			debugHuman.direction_ = selectDir_;
			int poseState = stateList[selectState_];
			debugHuman.state_ = poseState;
			debugHuman.frame_ = (debugHuman.frame_ + 1) % 2147483647;
			debugHuman.judgeFlag_ = true;
			g.SetColor(255, 255, 255);
			g.FillRect(0f, 0f, 240f, 240f);
			// Only the active selector prints its hint. selectHumanMenu_ values outside 0–2 print
			// none.
			if(selectHumanMenu_ == 0)
			{
				g.SetColor(0, 0, 0);
				g.DrawString("←キャラＩＤ変更→", 150f, 100f);
			}
			if(selectHumanMenu_ == 1)
			{
				g.SetColor(0, 0, 0);
				g.DrawString("←キャラ状態変更→", 150f, 100f);
			}
			if(selectHumanMenu_ == 2)
			{
				g.SetColor(0, 0, 0);
				g.DrawString("←キャラ向き変更→", 150f, 100f);
			}
			// Pose 14 is drawn facing directions 1 and 2 only, at x 60 and 90. Every other pose is
			// drawn in all four directions at x 30, 60, 90 and 120, all at y 160. direction_ is
			// set before each Draw call, so the value assigned from selectDir_ above is replaced
			// before any sprite is drawn.
			if(poseState == 14)
			{
				debugHuman.direction_ = 1;
				debugHuman.Draw(g, 60, 160, frame_);
				debugHuman.direction_ = 2;
				debugHuman.Draw(g, 90, 160, frame_);
			}
			else
			{
				debugHuman.direction_ = 0;
				debugHuman.Draw(g, 30, 160, frame_);
				debugHuman.direction_ = 1;
				debugHuman.Draw(g, 60, 160, frame_);
				debugHuman.direction_ = 2;
				debugHuman.Draw(g, 90, 160, frame_);
				debugHuman.direction_ = 3;
				debugHuman.Draw(g, 120, 160, frame_);
			}
			// The id is drawn in white at four one-pixel offsets, then in black at the centre,
			// which gives the black text a white outline.
			g.SetColor(255, 255, 255);
			g.DrawString(character.id_, 29f, 55f);
			g.DrawString(character.id_, 31f, 55f);
			g.DrawString(character.id_, 30f, 54f);
			g.DrawString(character.id_, 30f, 56f);
			g.SetColor(0, 0, 0);
			g.DrawString(character.id_, 30f, 55f);
		}
		else if(state_ == STATE_CHARA)
		{
			// Grey screen with two labels and the marker at the row given by select_, using the
			// same 14-pixel pitch as the row menu.
			g.SetColor(Graphics.GetColorOfRGB(180, 180, 180));
			g.FillRect(0f, 0f, screenW, screenH);
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.DrawString("ｷｬﾗｸﾀ", 20f, 10f);
			g.DrawString("職業", 20f, 24f);
			g.DrawString("○", 5f, 10 + select_ * 14);
			for(int j = 0; j < 4; j++)
			{
			}
		}
		else if(state_ == STATE_CLOTH)
		{
			// Header row for the two-tab mode. The column titles depend on whether page_ is 0 or
			// 1.
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString("<<    >>", 0f, 0f);
			if(page_ == 0)
			{
				g.DrawString("出現", 178f, 0f, 2);
				g.DrawString("製造中", 216f, 0f, 2);
			}
			if(page_ == 1)
			{
				g.DrawString("季節bonus", 120f, 0f, 1);
				g.DrawString("参照", 176f, 0f, 1);
				g.DrawString("作成", 202f, 0f, 1);
			}
			for(int j = 0; j < 15; j++)
			{
			}
		}
		// Drawn in every mode: four 30×30 red buttons along y 220 at x 0, 40, 80 and 120, labelled
		// with arrows. Each is registered with AddTouch using 16, 17, 19 and 18 as its last
		// argument. The decide button at the right edge is 60 wide and is registered without that
		// argument.
		g.SetColor(255, 0, 0);
		g.FillRect(0f, 220f, 30f, 30f);
		g.SetColor(255, 255, 255);
		g.DrawString("←", 15f, 224f, 2);
		surface.GameView.AddTouch(g, 4, 0, 220, 30, 30, 16);
		g.SetColor(255, 0, 0);
		g.FillRect(40f, 220f, 30f, 30f);
		g.SetColor(255, 255, 255);
		g.DrawString("↑", 55f, 224f, 2);
		surface.GameView.AddTouch(g, 4, 40, 220, 30, 30, 17);
		g.SetColor(255, 0, 0);
		g.FillRect(80f, 220f, 30f, 30f);
		g.SetColor(255, 255, 255);
		g.DrawString("↓", 95f, 224f, 2);
		surface.GameView.AddTouch(g, 4, 80, 220, 30, 30, 19);
		g.SetColor(255, 0, 0);
		g.FillRect(120f, 220f, 30f, 30f);
		g.SetColor(255, 255, 255);
		g.DrawString("→", 135f, 224f, 2);
		surface.GameView.AddTouch(g, 4, 120, 220, 30, 30, 18);
		g.SetColor(255, 0, 0);
		g.FillRect(view_.GetGameWidth() - 60, 220f, 60f, 30f);
		g.SetColor(0, 0, 0);
		g.DrawString("決定", view_.GetGameWidth() - 30, 229f, 2);
		surface.GameView.AddTouch(g, 4, view_.GetGameWidth() - 60, 220, 60, 30);
		// Page 4 covers a 240×240 area in white and draws five resCom_ strips whose frame comes
		// from frame_. With frame_ = 30 the indices are 30/2%8 = 7, 30%8 = 6, 30/10%2 = 1 for the
		// next two strips, and 30/3%60 = 10.
		if(page_ == 4)
		{
			g.SetColor(255, 255, 255);
			g.FillRect(0f, 0f, 240f, 240f);
			int stripX = 67;
			AppData.resCom_.DrawSeb(g, stripX, 10f, 307, frame_ / 2 % 8);
			AppData.resCom_.DrawSeb(g, stripX, 50f, 306, frame_ % 8);
			AppData.resCom_.DrawSeb(g, stripX, 90f, 305, frame_ / 10 % 2);
			AppData.resCom_.DrawSeb(g, stripX, 130f, 308, frame_ / 10 % 2);
			int cellFrame = frame_ / 3 % 60;
			AppData.resCom_.DrawSeb(g, stripX, 170f, 310, cellFrame);
		}
	}
		
	/// <summary>
	/// Adds nothing to the base resume and always reports success.
	/// </summary>
	public override bool Resume()
	{
		base.Resume();
		return true;
	}
		
	/// <summary>
	/// Returns the logical negation of dst. Every boolean row in Update uses it.
	/// </summary>
	public bool ReverseBoolean(bool dst)
	{
		if(!dst)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// After the base finish, the game form's top bar is reset so it is redrawn once the menu is
	/// gone.
	/// </summary>
	public override bool Finish()
	{
		base.Finish();
		MyFormBase.apdat_.frmGame_.ResetTopBar();
		return true;
	}
		
	/// <summary>
	/// Always reports that this form is not the main window.
	/// </summary>
	public override bool CheckMainWindow()
	{
		return false;
	}
		
	/// <summary>
	/// Shows str on the status line for the next 20 main-menu draws by reloading the wait_ counter.
	/// </summary>
	private void ShowText(string str)
	{
		text_ = str;
		wait_ = 20;
	}
		
	/// <summary>
	/// Clears every entry of availConcours_ to 0, then sets the group chosen by id to 4. Groups 3,
	/// 7, 8 and 9 fill the leading ranges 0..14, 0..19, 0..21 and 0..22, so the array must hold at
	/// least 23 entries. An id outside 0–9 leaves the whole table at 0.
	/// </summary>
	private void SetConvCheck(int id)
	{
		for(int i = 0; i < GameForm.availConcours_.Length; i++)
		{
			GameForm.availConcours_[i] = 0;
		}
		switch(id)
		{
			case 0:
				GameForm.availConcours_[2] = 4;
				GameForm.availConcours_[3] = 4;
				GameForm.availConcours_[4] = 4;
				GameForm.availConcours_[8] = 4;
				GameForm.availConcours_[9] = 4;
				break;
			case 1:
				GameForm.availConcours_[5] = 4;
				GameForm.availConcours_[6] = 4;
				GameForm.availConcours_[7] = 4;
				GameForm.availConcours_[10] = 4;
				GameForm.availConcours_[11] = 4;
				break;
			case 2:
				GameForm.availConcours_[12] = 4;
				GameForm.availConcours_[13] = 4;
				break;
			case 3:
				for(int i = 0; i < 15; i++)
				{
					GameForm.availConcours_[i] = 4;
				}
				break;
			case 4:
				GameForm.availConcours_[15] = 4;
				break;
			case 5:
				GameForm.availConcours_[16] = 4;
				break;
			case 6:
				GameForm.availConcours_[17] = 4;
				break;
			case 7:
				for(int i = 0; i < 20; i++)
				{
					GameForm.availConcours_[i] = 4;
				}   
				break;
			case 8:
				for(int i = 0; i < 22; i++)
				{
					GameForm.availConcours_[i] = 4;
				}   
				break;
			case 9:
				for(int i = 0; i < 23; i++)
				{
					GameForm.availConcours_[i] = 4;
				}   
				break;
		}
		// Raised after every call, including ids that matched no case.
		contestConvCheckFlag_ = true;
	}
	}
}
