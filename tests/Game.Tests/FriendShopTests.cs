using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class FriendShopTests
{
	// ｼｽﾃﾑ -> 対戦 opens the recommended-sweet menu; its right panel first runs the avatar event (the talk,
	// then the avatar maker), then sets and uploads the recommended sweet; a friend's shop list (the left
	// panel, MatchForm 0) shows it with the uploader's name and shop name.
	[Fact]
	public void AvatarEventThenRecommendedSweetIsUploadedAndSeen()
	{
		string oldName = System.Environment.GetEnvironmentVariable("SWEETS_NAME");
		System.Environment.SetEnvironmentVariable("SWEETS_NAME", "ﾊﾅｺ");
		system.friend.ui.Friend self = null;
		try
		{
			using Play p = new Play();
			FormManager fm = p.fm_;
			main.AppData apdat = p.apdat_;
			p.ToShop();
			apdat.save_.strs[0] = "ﾊﾅ菓子店";
			apdat.AddMoney(1234);
			// menu, ｼｽﾃﾑ, 対戦, through the menu's first talk
			p.OpenMenu(264, 13, 100);
			Decide(p, 6);
			Assert.Equal(SubForm.TYPE_SELECT_OSUSUME_MENU, p.Top().type_);
			// the right panel with no avatar: the event's talk over the avatar maker (type 115)
			p.Tap(170, 130);
			p.Tap(170, 130);
			Assert.Contains("フレンドのアプリから見たとき", p.Texts());
			Assert.Equal(115, Assert.IsType<SubForm>(fm.GetForm(fm.GetFormsNum() - 2)).type_);
			for (int i = 0; i < 8 && p.Top().type_ != 115; i++)
			{
				Decide(p, 1);
			}
			// face, body, legs (each list's first), これでＯＫ, はい; the avatar's word and the event's last talk
			foreach (int y in new int[] { 105, 150, 190 })
			{
				p.Tap(120, y);
				p.Frame();
				Decide(p, 1);
			}
			p.Tap(120, 235);
			p.Frame();
			Decide(p, 1);
			Assert.NotEqual(-1, GameForm.myself_head);
			Decide(p, 3);
			Assert.Contains("ステキです!!ほれぼれ", p.Texts());
			for (int i = 0; i < 8 && fm.GetFormsNum() > 2; i++)
			{
				Decide(p, 1);
			}
			// the right panel again: the current setting (117), the recipes (110), the first (111), upload
			p.Tap(170, 130);
			p.Tap(170, 130);
			Assert.Equal(SubForm.TYPE_OKASHI_OSUSUME_INFO, p.Top().type_);
			Decide(p, 3);
			for (int i = 0; i < 5000 && !p.Texts().Contains("サーバーに登録しました"); i++)
			{
				p.Frame();
				System.Threading.Thread.Sleep(2);
			}
			Assert.Contains("サーバーに登録しました", p.Texts());
			int id = system.KairoService.GetInstance().GetFriendId();
			game.GameDataRecord ask = new game.GameDataRecord(id, 0, false);
			ask.Add("s1");
			Assert.EndsWith("," + apdat.GetNowMoney(), system.KairoService.GetInstance().ConnectGameData(ask).GetString("s1"));
			// a friend's view: this shop as the friend list's entry, through the left panel
			for (int i = 0; i < 8 && fm.GetFormsNum() > 1; i++)
			{
				Decide(p, 1);
			}
			Assert.Equal(1, fm.GetFormsNum());
			self = new system.friend.ui.Friend(id.ToString());
			system.friend.ui.FriendData.GetInstance().friendList_.AddElement(self);
			p.OpenMenu(264, 13, 100);
			p.Tap(60, 130);
			p.Tap(60, 130);
			// the friends' shops over the menu (its first-visit talk may come over it once they are fetched)
			Assert.IsType<system.form.MatchForm>(fm.GetForm(2));
			for (int i = 0; i < 5000 && !p.Texts().Contains("ﾊﾅｺ"); i++)
			{
				p.Frame();
				System.Threading.Thread.Sleep(2);
			}
			string texts = p.Texts();
			Assert.Contains("ﾊﾅｺ", texts);
			Assert.Contains("ﾊﾅ菓子店", texts);
			Assert.Equal(GameForm.myself_head, GameForm.friend1_head);
		}
		finally
		{
			java.util.Vector friends = system.friend.ui.FriendData.GetInstance().friendList_;
			for (int i = friends.Size() - 1; i >= 0; i--)
			{
				if (friends.ElementAt(i) == self)
				{
					friends.RemoveElementAt(i);
				}
			}
			System.Environment.SetEnvironmentVariable("SWEETS_NAME", oldName);
		}
	}

	// decide n times, a frame apart (talk pages: the first completes the text, the next turns the page)
	static void Decide(Play p, int n)
	{
		for (int i = 0; i < n; i++)
		{
			p.Key(Play.DECIDE);
		}
	}
}
