using System;
using kairo;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.util;
using UnityEngine;
using UnityEngine.Purchasing;

#if UNITY_IOS
	using UnityEngine.Purchasing.Default;
#elif UNITY_ANDROID
	using Tapjoy;
#endif

namespace form {
	/// <summary>
	/// ゲーム内における各種のフォームです。
	/// </summary>
	public partial class SubForm : MyFormBase, java.lang.JRunnable {

		private const int KEY_MASK_POUND = 1 << 11;
		private const int KEY_MASK_LEFT = 1 << 16;
		private const int KEY_MASK_UP = 1 << 17;
		private const int KEY_MASK_RIGHT = 1 << 18;
		private const int KEY_MASK_DOWN = 1 << 19;
		private const int KEY_MASK_SELECT = 1 << 20;

		public bool Update4 () {
			if(type_ == TYPE_SHOP_RANKING_INVITATION) {
				frame_ = (frame_ + 1) % int.MaxValue;
				if(awardStop_) {
					if(dialog_ != null) {
						int res = dialog_.result_;
						dialog_ = null;
						if(res == 0) {
							awardStop_ = false;
							return Pop();
						}
						awardStop_ = false;
					}
				} else {
					if(dialog_ != null) {
						int res = dialog_.result_;
						dialog_ = null;
						if(res == 0) {
							apdat_.save_.ints[102] = tempEntryId;
							Push(MakeTalkForm("はい、登録が完了しました。<br>結果は12月の18:00に発表されます。\tいまからドキドキしますね…!!"));
							return Pop();
						}
					}
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_LEFT)) {
					rankingSelect_--;
					if(rankingSelect_ < 0) {
						rankingSelect_ = 2;
					}
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_RIGHT)) {
					rankingSelect_++;
					if(rankingSelect_ > 2) {
						rankingSelect_ = 0;
					}
				}
				if(apdat_.IsPushSoftLabel(3)) {
					awardStop_ = true;
					dialog_ = MakeDialog("ｱﾜｰﾄﾞの登録をやめますか？", BUTTONSTR_HAI_IIE);
					return Push(dialog_);
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_UP)) {
					if(rankingSelect_ == 0) {
						if(main.AppData.allAwardResult_[1] != 1) {
							main.AppData.allAwardResult_[1] = 1;
						} else if(main.AppData.allAwardResult_[4] != 1) {
							main.AppData.allAwardResult_[4] = 1;
						} else if(main.AppData.allAwardResult_[7] != 1) {
							main.AppData.allAwardResult_[7] = 1;
						} else if(main.AppData.allAwardResult_[10] != 1) {
							main.AppData.allAwardResult_[10] = 1;
						}
					}
					if(rankingSelect_ == 1) {
						if(main.AppData.allAwardResult_[3] != 1) {
							main.AppData.allAwardResult_[3] = 1;
						} else if(main.AppData.allAwardResult_[6] != 1) {
							main.AppData.allAwardResult_[6] = 1;
						} else if(main.AppData.allAwardResult_[9] != 1) {
							main.AppData.allAwardResult_[9] = 1;
						} else if(main.AppData.allAwardResult_[12] != 1) {
							main.AppData.allAwardResult_[12] = 1;
						}
					}
					if(rankingSelect_ == 2) {
						if(main.AppData.allAwardResult_[2] != 1) {
							main.AppData.allAwardResult_[2] = 1;
						} else if(main.AppData.allAwardResult_[5] != 1) {
							main.AppData.allAwardResult_[5] = 1;
						} else if(main.AppData.allAwardResult_[8] != 1) {
							main.AppData.allAwardResult_[8] = 1;
						} else if(main.AppData.allAwardResult_[11] != 1) {
							main.AppData.allAwardResult_[11] = 1;
						}
					}
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
					int _id = 0;
					if(rankingSelect_ == 0) {
						if(main.AppData.allAwardResult_[1] != 1) {
							_id = 1;
						} else if(main.AppData.allAwardResult_[4] != 1) {
							_id = 4;
						} else if(main.AppData.allAwardResult_[7] != 1) {
							_id = 7;
						} else if(main.AppData.allAwardResult_[10] != 1) {
							_id = 10;
						}
						dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						tempEntryId = _id;
						return Push(dialog_);
					}
					if(rankingSelect_ == 1) {
						if(main.AppData.allAwardResult_[3] != 1) {
							_id = 3;
						} else if(main.AppData.allAwardResult_[6] != 1) {
							_id = 6;
						} else if(main.AppData.allAwardResult_[9] != 1) {
							_id = 9;
						} else if(main.AppData.allAwardResult_[12] != 1) {
							_id = 12;
						}
						dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						tempEntryId = _id;
						return Push(dialog_);
					}
					if(rankingSelect_ == 2) {
						if(main.AppData.allAwardResult_[2] != 1) {
							_id = 2;
						} else if(main.AppData.allAwardResult_[5] != 1) {
							_id = 5;
						} else if(main.AppData.allAwardResult_[8] != 1) {
							_id = 8;
						} else if(main.AppData.allAwardResult_[11] != 1) {
							_id = 11;
						}
						dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						tempEntryId = _id;
						return Push(dialog_);
					}
					return Pop();
				}
			} else if(type_ == TYPE_CLERK_USE_ITEM_LIST) {
				frame_ = (frame_ + 1) % int.MaxValue;
				if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
					clerkSelectNow_--;
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
					clerkSelectNow_++;
				}
				if(clerkSelectNow_ < 0) {
					clerkSelectNow_ = GameForm.GetEmployeeClerkAmount() - 1;
				}
				if(clerkSelectNow_ >= GameForm.GetEmployeeClerkAmount()) {
					clerkSelectNow_ = 0;
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
					page_--;
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
					page_++;
				}
				int max = 1;
				if(page_ > max) {
					page_ = 0;
				}
				if(page_ < 0) {
					page_ = max;
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
					if(GameForm.clerkManage_[clerkSelectNow_] != -1) {
						Push(MakeItemUseClerkForm("教育書を選択してください", clerkSelectNow_));
					}
				}
				if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if(type_ == 14) {
				frame_ = (frame_ + 1) % int.MaxValue;
				if(charaStatusDrawFlagReserve_) {
					charaStatusDrawFlagReserve_ = false;
					charaStatusDrawFlag_ = true;
				}
				if(dialog_ != null) {
					int res = dialog_.result_;
					dialog_ = null;
					if(!selectClerkFlag_) {
						if(res == 0) {
							//解雇する
							charaStatusDrawFlag_ = false;
							if(humanId_ != -1) {
								clerkSelectNow_ = GetClerkSelectNowFromHumanId(humanId_);
							}
							GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).SetFukidashi(-1, -1, -1);
							GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).exist_ = false;
							var _str = string.Empty;
							switch(main.AppData.Random(5)) {
								case 0:
									_str = "おっと、つまみ食いがバレていたようですね。さようなら。";
									break;
								case 1:
									_str = "ﾌﾌﾌ、後悔しますよ…って言ってみたかったんですよね!!じゃーねー。";
									break;
								case 2:
									_str = "え？ドッキリじゃないの？そうですか…お世話になりました。";
									break;
								case 3:
									_str = "私ですか？明日から頑張ろうと思ってたのに…。バイバイ。";
									break;
								case 4:
									_str = "これで、心置きなく家業を継げそうです。今までありがとう。";
									break;
							}
							Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], _str));
							for(int j = 0;j < GameForm.availableClerkList_.Length;j++) {
								if(GameForm.clerkManage_[clerkSelectNow_] == -GameForm.availableClerkList_[j]) {
									GameForm.availableClerkList_[j] = GameForm.availableClerkList_[j] * -1;
									break;
								}
							}
							GameForm.clerkManage_[clerkSelectNow_] = -1;
							for(int j = 0;j < 5;j++) {
								for(int i = 0;i < GameForm.clerkManage_.Length - 1;i++) {
									if((GameForm.clerkManage_[i + 1] > 0) && (GameForm.clerkManage_[i] < 0)) {
										int _temp = GameForm.clerkManage_[i + 1];
										GameForm.clerkManage_[i + 1] = GameForm.clerkManage_[i];
										GameForm.clerkManage_[i] = _temp;
									}
								}
							}
							GameForm.PrepareClerkSort();
						} else {
							charaStatusDrawFlag_ = true;
						}
					} else {
						if((selectClerkFlag_) && (res == 0)) {
							//雇用する
							if(selectClerkFlag_) {
								var _clerkAmount = GameForm.GetEmployeeClerkAmount();
								if(_clerkAmount >= apdat_.GetClerkMax()) {
									if(GameForm.flag_list[116] == false) {
										Push(MakeTalkForm("店員がいっぱいです…<br>新規で雇い入れるには、今いる誰かを解雇しなくてはなりません。\tなお雇用できる上限人数は経営を進めていくと増えることがあるみたいですよ!!"));
										GameForm.flag_list[116] = true;
									} else {
										Push(MakeTalkForm("店員がいっぱいです…<br>新規で雇い入れるには、今いる店員さんを解雇しなくてはなりません。"));
									}
									clerkSelectNow_ = 0;
								} else if(apdat_.GetNowMoney() < GameForm.SeekClerkFromId(GameForm.availableClerkList_[availableClerkSelect_]).contract_ && GameForm.SeekClerkFromId(GameForm.availableClerkList_[availableClerkSelect_]).contract_ > 0) {
									Push(MakeTalkForm("お金が足りません"));
								} else {
									GameForm.EmployeeClerk(clerkSelectNow_, GameForm.availableClerkList_[availableClerkSelect_]);
									apdat_.SubMoney(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).contract_);
									selectClerkFlag_ = false;
									var _str = string.Empty;
									switch(main.AppData.Random(5)) {
										case 0:
											_str = "ﾌﾌﾌ…私を選ぶなんてお目が高いですね。<br>試食なら誰にも負けませんよ!!";
											break;
										case 1:
											_str = "やったー!!<br>1回ﾊﾟﾃｨｼｴになってみたかったんだ。よろしくね。";
											break;
										case 2:
											_str = "ありがとうございます!!<br>生地をこねるｲﾒﾄﾚなら任せてください!!";
											break;
										case 3:
											_str = "ありがとうございます!!<br>私が来たからには世界一のお店に導きますよ。";
											break;
										case 4:
											_str = "あら。<br>ほめられて伸びるタイプなのでよろしくお願いします。";
											break;
									}		
									Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], _str, false, false, true));

									//雇って空いた箱を1つ詰める
									for(int j = 0;j < GameForm.availableClerkList_.Length;j++) {
										if(GameForm.availableClerkList_[j] == GameForm.clerkManage_[clerkSelectNow_]) {
											GameForm.availableClerkList_[j] = -1 * GameForm.clerkManage_[clerkSelectNow_];
											break;
										}
									}
									for(int j = 0;j < 5;j++) {
										for(int i = 0;i < GameForm.clerkManage_.Length - 1;i++) {
											if((GameForm.clerkManage_[i + 1] > 0) && (GameForm.clerkManage_[i] < 0)) {
												int _temp = GameForm.clerkManage_[i + 1];
												GameForm.clerkManage_[i + 1] = GameForm.clerkManage_[i];
												GameForm.clerkManage_[i] = _temp;
											}
										}
									}
									GameForm.PrepareClerkSort();
									page_ = 0;
								}
							} else {
								GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).exist_ = false;
								for(int j = 0;j < GameForm.availableClerkList_.Length;j++) {
									if(GameForm.clerkManage_[clerkSelectNow_] == -GameForm.availableClerkList_[j]) {
										GameForm.availableClerkList_[j] = GameForm.availableClerkList_[j] * -1;
										break;
									}
								}
								GameForm.clerkManage_[clerkSelectNow_] = -1;
								GameForm.PrepareClerkSort();
							}
						}
					}
				}

				if(charaLevelResultFlag_) {
					if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
						charaLevelResultFlag_ = false;
						Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], "ありがとうございます！嬉しくて能力が上がったので更に頑張ります。"));
					}
				} else if(charaLevelFlag_) {
					if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
						if(levelSelectNow_ == 0) {
							levelSelectNow_ = 1;
						} else {
							levelSelectNow_ = 0;
						}
					} else if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
						if(levelSelectNow_ == 0) {
							levelSelectNow_ = 1;
						} else {
							levelSelectNow_ = 0;
						}
					}
					if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
						if(levelSelectNow_ == 0) {
							charaLevelFlag_ = false;
							charaLevelResultFlag_ = true;
							if(apdat_.GetNowMoney() >= GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).lvUpCost_) {
								apdat_.SubMoney(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).lvUpCost_);
								GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).LevelUp();
							} else {
								Push(MakeTalkForm("お金がありませんよ"));
								charaLevelFlag_ = true;
								charaLevelResultFlag_ = false;
							}
						} else {
							charaStatusDrawFlag_ = true;
							charaLevelFlag_ = false;
							levelSelectNow_ = 0;
						}
					}
				} else if(charaStatusDrawFlag_) {
					if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
						charaStatusDrawFlag_ = false;
						if(infoSelectNow_ == 0) {
							//教育
							if(humanId_ != -1) {
								var _tempClerkSelectNow = GetClerkSelectNowFromHumanId(humanId_);
								Push(MakeEducateForm(_tempClerkSelectNow));
							} else {
								Push(MakeEducateForm(clerkSelectNow_));
							}
						}
						if(infoSelectNow_ == 1) {
							//配置
							charaStatusDrawFlag_ = false;

							if(humanId_ != -1) {
								var _tempClerkSelectNow = GetClerkSelectNowFromHumanId(humanId_);
								GameForm.clerkSelectNow2_ = _tempClerkSelectNow;
							} else {
								GameForm.clerkSelectNow2_ = clerkSelectNow_;
							}
							var _str = "<0>さんの<br>役割を決めましょう。";
							if(humanId_ == -1) {
								_str = StringUtil.Replace(LT(_str), "<0>", LT(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).name_));
							} else {
								_str = StringUtil.Replace(LT(_str), "<0>", LT(((game.Human)GameForm.humans_.ElementAt(humanId_)).name_));
							}
							Push(MakeTalkForm(_str));
							if(GameForm.flag_list[54] == false) {
								Push(MakeTalkForm("調理能力が高い人はキッチン、品出し能力の高い人はホール向きですよ。\t教育して能力を高めることもできます。"));
								GameForm.flag_list[54] = true;
							}
							dialog_ = MakeChangeRoleForm("ダミー文字列", GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).role_ - 1);
							Push(dialog_);
						}
					}
					if(apdat_.IsPushSoftLabel(18)) {
						var _str = "<0>さんを<br>解雇しますか？";
						if(humanId_ == -1) {
							_str = StringUtil.Replace(LT(_str), "<0>", LT(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).name_));
						} else {
							_str = StringUtil.Replace(LT(_str), "<0>", LT(((game.Human)GameForm.humans_.ElementAt(humanId_)).name_));
						}
						dialog_ = MakeDialog(_str, BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					int _clerkAmount = 0;
					for(int i = 0;i < GameForm.clerkManage_.Length;i++) {
						if(GameForm.clerkManage_[i] >= 0) {
							_clerkAmount++;
						}
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
						clerkSelectNow_--;
					} else if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
						clerkSelectNow_++;
					}
					if(clerkSelectNow_ > _clerkAmount - 1) {
						clerkSelectNow_ = 0;
					}
					if(clerkSelectNow_ < 0) {
						clerkSelectNow_ = _clerkAmount - 1;
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
						infoSelectNow_--;
					} else if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
						infoSelectNow_++;
					}
					if(infoSelectNow_ < 0) {
						infoSelectNow_ = 2;
					}
					if(infoSelectNow_ > 2) {
						infoSelectNow_ = 0;
					}
				} else if(selectClerkFlag_) {
					var _availableClerk = GameForm.GetAvailableClerkNum();
					if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
						if(availableClerkSelectNow_ == 0) {
							availableClerkSelectNow_ = _availableClerk - 1;
							availableClerkSelect_ = GameForm.availableClerkList_.Length - 1;
							while(GameForm.availableClerkList_[availableClerkSelect_] < 0) {
								availableClerkSelect_--;
							}
						} else {
							availableClerkSelectNow_--;
							availableClerkSelect_--;
							while(GameForm.availableClerkList_[availableClerkSelect_] < 0) {
								availableClerkSelect_--;
							}
						}
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
						if(availableClerkSelectNow_ == _availableClerk - 1) {
							availableClerkSelectNow_ = 0;
							availableClerkSelect_ = 0;
						} else {
							availableClerkSelectNow_++;
							availableClerkSelect_++;
						}
					}
					if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
						if(GameForm.availableClerkList_[availableClerkSelect_] >= 0) {
							dialog_ = MakeDialog(LT("<0>さんを<br>雇用しますか？", GameForm.SeekClerkFromId(GameForm.availableClerkList_[availableClerkSelect_]).name_), BUTTONSTR_HAI_IIE);
							return Push(dialog_);
						}
					}
				} else {
					if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
						clerkSelectNow_--;
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
						clerkSelectNow_++;
					}
					if(clerkSelectNow_ < 0) {
						clerkSelectNow_ = apdat_.GetClerkMax() - 1;
					}
					if(clerkSelectNow_ >= apdat_.GetClerkMax()) {
						clerkSelectNow_ = 0;
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
						page_--;
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
						page_++;
					}
					int max = 1;
					if(page_ > max) {
						page_ = 0;
					}
					if(page_ < 0) {
						page_ = max;
					}
					if(canvas_.CheckKeyRepeat(KEY_MASK_POUND)) {
						if(GameForm.GetAvailableClerkNum() == 0) {
							Push(MakeTalkForm("現在雇用できる人材はいないようです…"));
						} else {
							Push(MakeTalkForm("最高のお菓子作りをしてくれそうな人を見つけましょう！"));
							selectClerkFlag_ = true;
							availableClerkSelectNow_ = 0;
							availableClerkSelect_ = 0;
							clerkSelectNow_ = GameForm.GetEmployeeClerkAmount();
						}
					}
					if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
						if(GameForm.clerkManage_[clerkSelectNow_] == -1) {
							if(GameForm.GetAvailableClerkNum() == 0) {
								Push(MakeTalkForm("現在雇用できる人材はいないようです…"));
							} else {
								Push(MakeTalkForm("最高のお菓子作りをしてくれそうな人を見つけましょう！"));
								selectClerkFlag_ = true;
								availableClerkSelectNow_ = 0;
								availableClerkSelect_ = 0;
							}
						} else {
							charaStatusDrawFlag_ = true;
						}
					}
				}
				if(apdat_.IsPushSoftLabel(3)) {
					if(charaLevelResultFlag_) {
						charaLevelResultFlag_ = false;
					} else if(charaLevelFlag_) {
						charaLevelFlag_ = false;
						charaStatusDrawFlag_ = true;
					} else if(charaStatusDrawFlag_) {
						if(humanId_ != -1) {
							var _checkCode = CheckClerkRoleOK();
							if(_checkCode != 0) {
								if(_checkCode == 1) {
									return Push(MakeTalkForm("ﾎｰﾙとｷｯﾁﾝには最低１人は設定しましょう。"));
								} else if(_checkCode == 2) {
									return Push(MakeTalkForm("ﾎｰﾙは４人まで、ｷｯﾁﾝは３人まで設定できますよ。分担しなおしましょう。"));
								}
							} else {
								return Pop();
							}
						} else {
							charaStatusDrawFlag_ = false;
						}
					} else if(selectClerkFlag_) {
						selectClerkFlag_ = false;
					} else {
						selectClerkFlag_ = false;
						var _checkCode = CheckClerkRoleOK();
						if(_checkCode != 0) {
							if(_checkCode == 1) {
								return Push(MakeTalkForm("ﾎｰﾙとｷｯﾁﾝには最低１人は設定しましょう。"));
							} else if(_checkCode == 2) {
								return Push(MakeTalkForm("ﾎｰﾙは４人まで、ｷｯﾁﾝは３人まで設定できますよ。分担しなおしましょう。"));
							}
						} else {
							return Pop();
						}
					}

				}
			} else if(type_ == TYPE_MAKING_CLERK) {
				frame_ = (frame_ + 1) % int.MaxValue;
				int _clerkAmount = 0;
				for(int i = 0;i < GameForm.clerkManage_.Length;i++) {
					if(GameForm.clerkManage_[i] >= 0) {
						_clerkAmount++;
					}
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_LEFT)) {
					clerkSelectNow_--;
				} else if(canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
					clerkSelectNow_++;
				}
				if(clerkSelectNow_ > _clerkAmount - 1) {
					clerkSelectNow_ = 0;
				}
				if(clerkSelectNow_ < 0) {
					clerkSelectNow_ = _clerkAmount - 1;
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
					infoSelectNow_--;
				} else if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
					infoSelectNow_++;
				}
				if(infoSelectNow_ < 0) {
					infoSelectNow_ = 2;
				}
				if(infoSelectNow_ > 2) {
					infoSelectNow_ = 0;
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
					MakingForm.statusUpAppearance_ = 0;
					MakingForm.statusUpTaste_ = 0;
					MakingForm.statusUpFlavor_ = 0;
					MakingForm.SetSelectCategory_(4);
					MakingForm.logCameraY = 0;
					MakingForm.logTouchScrollSlide_ = 0;
					var _human = (game.Human)GameForm.clerk_.ElementAt(GameForm.clerkManage_[clerkSelectNow_] - 1);
					MakingForm.useSkillHuman_.ClearScript();
					((game.Human)GameForm.clerk_.ElementAt(GameForm.clerkManage_[clerkSelectNow_] - 1)).CopyHuman(MakingForm.useSkillHuman_);
					MakingForm.useSkillHuman_.direction_ = 2;
					MakingForm.useSkillHuman_.AddScript(1, TYPE_GET_DENDOU_TRESURE_RESULT, 180, 130);
					MakingForm.useSkillHuman_.AddScript(0, 23, 1);
					MakingForm.useSkillHuman_.AddScript(29, 40, 1);
					MakingForm.useSkillHuman_.speed_ = 130;
					MakingForm.useSkillHuman_.x_ = 145;
					MakingForm.useSkillHuman_.y_ = 180;
					MakingForm.useSkillHuman_.exist_ = true;
					MakingForm.useSkillBeforeWait_ = 56;
					MakingForm.clerkAttackNow_ = true;
					return Pop();
				}
			} else if(type_ == 15) {
				if(GameForm.CheckSellKind() == 0) {
					Pop();
					return Push(MakeTalkForm(71, "おおっと、商品が無くなってしまいました。また仕入れてきますね。"));
				}
				if(dialog_ != null) {
					int res = dialog_.result_;
					if(res == 0) {
						if(dialogId_ == TYPE_SELECT_KYOUKA_COURSE) {
							apdat_.SubPlatinumMedal(tempTicketCost);
							GameForm.AddHaveItem(temptempSelect);
							var _str = string.Empty;
							switch(temptempSelect) {
								case 4:
									_str = "雇用できる人数が<br>増えました";
									break;
								case 66:
									apdat_.AddParamLimit(1000);
									_str = "商品ﾚｼﾋﾟのｽﾃｰﾀｽ上限が<br><co=0000ff><0></co>になりました";
									_str = StringUtil.Replace(LT(_str), "<0>", "" + apdat_.GetParamLimit());
									break;
								case 68:
									_str = "ﾌﾚﾝﾄﾞお菓子の<br>設置可能数が増えました";
									break;
								case 6:
									_str = "座席数が増えました";
									break;
							}
							scrollPageNow_ = 0;
							var _destruct = false;
							if(GameForm.shop_item_stock[temptempSelect] == 1) {
								_destruct = true;
							}
							GameForm.shop_item_stock[temptempSelect]--;
							scrollMax_ = GameForm.CheckSellKind() - 1;
							select_ = 0;
							if(_destruct) {
								scrollValue_--;
								_destruct = false;
								if(scrollValue_ < 0) {
									scrollValue_ = 0;
								}
							}
							if(_str != string.Empty) {
								Push(MakeEventForm(_str));
							}
							dialog_ = null;
							temptempSelect = 0;
							return Push(MakeTalkForm(71, "ありがとうございました。<br>他にも何か購入しますか。"));
						} else if(dialogId_ == 100) {
							apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));
							Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
							dialog_ = null;
							return Push(MakeTalkForm(71, "ありがとうございました。<br>他にも何か購入しますか。"));
						}
					} else {
						dialog_ = null;
					}
				}
				frame_++;
				main.AppData.resCom_.seb[10].Frame();
				int _max = GameForm.CheckSellKind() - 1;
				if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
					if(scrollPageNow_ + select_ >= _max) {
						select_ = 0;
						scrollPageNow_ = 0;
					} else if(select_ == 5) {
						scrollPageNow_++;
					} else {
						select_++;
					}
				}
				if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
					if(scrollPageNow_ + select_ <= 0) {
						select_ = 5;
						if(select_ > GameForm.CheckSellKind() - 1) {
							select_ = GameForm.CheckSellKind() - 1;
						}
						scrollPageNow_ = _max - 5;
						if(scrollPageNow_ < 0) {
							scrollPageNow_ = 0;
						}
					} else if(select_ == 0) {
						scrollPageNow_--;
					} else {
						select_--;
					}
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
					int _id = 0;
					int[] _temp;
					_temp = GameForm.GetAvailShopAmountList();
					_id = _temp[select_ + scrollPageNow_];
					if(GameForm.PurchaseItem(_id)) {
						int _matId = 0;
						string _matName = string.Empty;
						string _soutou = "を使えるようになりました!!";
						switch(_id) {
							case 24:
								_matName = data.Material.GetName(46) + _soutou;
								GameForm.AddAvailMaterial(46);
								_matId = 46;
								break;
							case 21:
								_matName = data.Material.GetName(43) + _soutou;
								GameForm.AddAvailMaterial(43);
								_matId = 43;
								break;
							case 17:
								_matName = data.Material.GetName(35) + _soutou;
								GameForm.AddAvailMaterial(35);
								_matId = 35;
								break;
							case 14:
								_matName = data.Material.GetName(29) + _soutou;
								GameForm.AddAvailMaterial(29);
								_matId = 29;
								break;
							case 27:
								_matName = data.Material.GetName(49) + _soutou;
								GameForm.AddAvailMaterial(49);
								_matId = 49;
								break;
							case 28:
								_matName = data.Material.GetName(50) + _soutou;
								GameForm.AddAvailMaterial(50);
								_matId = 50;
								break;
							case 20:
								_matName = data.Material.GetName(42) + _soutou;
								GameForm.AddAvailMaterial(42);
								_matId = 42;
								break;
							case 11:
								_matName = data.Material.GetName(2) + _soutou;
								GameForm.AddAvailMaterial(2);
								_matId = 2;
								break;
							case 29:
								_matName = data.Material.GetName(51) + _soutou;
								GameForm.AddAvailMaterial(51);
								_matId = 51;
								break;
							case 26:
								_matName = data.Material.GetName(48) + _soutou;
								GameForm.AddAvailMaterial(48);
								_matId = 48;
								break;
							case 30:
								_matName = data.Material.GetName(52) + _soutou;
								GameForm.AddAvailMaterial(52);
								_matId = 52;
								break;
							case 25:
								_matName = data.Material.GetName(47) + _soutou;
								GameForm.AddAvailMaterial(47);
								_matId = 47;
								break;
							case 19:
								_matName = data.Material.GetName(41) + _soutou;
								GameForm.AddAvailMaterial(41);
								_matId = 41;
								break;
							case 15:
								_matName = data.Material.GetName(30) + _soutou;
								GameForm.AddAvailMaterial(30);
								_matId = 30;
								break;
							case 31:
								_matName = data.Material.GetName(53) + _soutou;
								GameForm.AddAvailMaterial(53);
								_matId = 53;
								break;
							case 16:
								_matName = data.Material.GetName(34) + _soutou;
								GameForm.AddAvailMaterial(34);
								_matId = 34;
								break;
							case 22:
								_matName = data.Material.GetName(44) + _soutou;
								GameForm.AddAvailMaterial(44);
								_matId = 44;
								break;
							case 18:
								_matName = data.Material.GetName(40) + _soutou;
								GameForm.AddAvailMaterial(40);
								_matId = 40;
								break;
							case 12:
								_matName = data.Material.GetName(1) + _soutou;
								GameForm.AddAvailMaterial(1);
								_matId = 1;
								break;
							case 32:
								_matName = data.Material.GetName(54) + _soutou;
								GameForm.AddAvailMaterial(54);
								_matId = 54;
								break;
							case 23:
								_matName = data.Material.GetName(45) + _soutou;
								GameForm.AddAvailMaterial(45);
								_matId = 45;
								break;
							case 13:
								_matName = data.Material.GetName(21) + _soutou;
								GameForm.AddAvailMaterial(21);
								_matId = 21;
								break;
							case 33:
								_matName = data.Material.GetName(5) + _soutou;
								GameForm.AddAvailMaterial(5);
								_matId = 5;
								break;
							case 34:
								_matName = data.Material.GetName(6) + _soutou;
								GameForm.AddAvailMaterial(6);
								_matId = 6;
								break;
							case 35:
								_matName = data.Material.GetName(39) + _soutou;
								GameForm.AddAvailMaterial(39);
								_matId = 39;
								break;
						}
						if(
							(_id == 24) || (_id == 21) || (_id == 17) || (_id == 14) || (_id == 27) || (_id == 28) || (_id == 20) || (_id == 11) || (_id == 29) || (_id == 26) || (_id == 30) || (_id == 25) || (_id == 19) || (_id == 15) || (_id == 31) || (_id == 16)
							|| (_id == 22) || (_id == 18) || (_id == 12) || (_id == 32) || (_id == 23) || (_id == 13) || (_id == 33) || (_id == 34) || (_id == 35)
						) {
							scrollPageNow_ = 0;
							var _destruct = false;
							if(GameForm.shop_item_stock[_id] == 1) {
								_destruct = true;
							}
							GameForm.shop_item_stock[_id]--;
							scrollMax_ = GameForm.CheckSellKind() - 1;
							select_ = 0;
							if(_destruct) {
								scrollValue_--;
								_destruct = false;
								if(scrollValue_ < 0) {
									scrollValue_ = 0;
								}
							}
							data.Material _mater = new data.Material(_matId);
							Push(MakeGetNewMaterialForm(_mater));

							return Push(MakeTalkForm(71, "ありがとうございました。<br>他にも何か購入しますか。"));
						}
						var _str = string.Empty;
						switch(_id) {
							case 3:
								_str = "教育できるﾒﾆｭｰ数が<br>増えました";
								break;
							case 4:
								_str = "雇用できる人数が<br>増えました";
								break;
							case 5:
								_str = "同時に店内に置ける棚の<br>最大数が増えました";
								break;
							case 6:
								_str = "座席数が増えました";
								break;
							case 7:
								_str = "お菓子の生産量が増えました";
								break;
							case 10:
								_str = "お菓子を運ぶ速度が<br>あがりました";
								break;
							case 8:
								_str = "ﾚｼﾞの速度があがりました";
								break;
							case 9:
								_str = "すごい生地の発生確率が<br>高くなりました";
								break;
							case 38:
								_str = "営業コマンドが<br>使用可能になりました";
								break;
							case 36:
								_str = "店員の創作ｽｷﾙの効果が<br>かなり上がりました";
								break;
							case 37:
								_str = "創作ﾎﾟｲﾝﾄの上限が<br>１ﾎﾟｲﾝﾄ上がりました";
								GameForm.ExtendMakePointLimit(1);
								GameForm.AddMakePoint(1);
								break;
							case 66:
								_str = "商品ﾚｼﾋﾟのｽﾃｰﾀｽ上限が<br><co=0000ff><0></co>になりました";
								_str = StringUtil.Replace(LT(_str), "<0>", "1000");
								break;
							case 67:
								_str = "お菓子の行商が<br>できるようになりました";
								break;
							case 68:
								_str = "ﾌﾚﾝﾄﾞお菓子の<br>設置可能数が増えました";
								break;
							case 2:
								_str = "ｽﾄｯｸできるお菓子の数が<br>増えました";
								break;
							case 1:
								_str = "おや…左上に表示されている創作ポイントが少ないですね…これでは新しいレシピを創作できません。\t時間の経過で自然に回復するので、しばらくお客さんの観察をして売上を稼ぐのも良いかと思います。\tなお今回は私が事前に入手してた<co=0066cc>プレミアチケット</co>を使い回復してみましょう!!";
								break;
						}
						if(_id == 0) {
							if(apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1)) {
								return Push(MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄが足りません…"));
							}
							if(GameForm.GetMakePointNow() == GameForm.GetMakePointLimit()) {
								return Push(MakeTalkForm("創作ﾎﾟｲﾝﾄは満タンです。"));
							} else {
								var _lt = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");
								if(Jp() == false) {
									_lt = main.AppData.ReplaceRate(_lt, 1);
								}
								dialog_ = MakeDialog(_lt, BUTTONSTR_HAI_IIE);
								dialogId_ = 100;
								return Push(dialog_);
							}
						} else if(data.ItemData.TicketItem(_id) != -1) {
							tempTicketCost = data.ItemData.TicketItem(_id);
							tempTicketCost = main.AppData.TicketRate(tempTicketCost);
							dialog_ = MakeDialog(LT("ﾌﾟﾚﾐｱﾁｹｯﾄ<0>枚で<br>購入しますか？", "" + tempTicketCost), BUTTONSTR_HAI_IIE);
							dialogId_ = TYPE_SELECT_KYOUKA_COURSE;
							temptempSelect = _id;
							return Push(dialog_);
						} else if(_id == 1) {
							if(GameForm.CheckReformReservedNow()) {
								Push(MakeTalkForm(67, "現在改装の準備中です!!<br>もうしばらくお待ち下さい。"));
							} else {
								Pop();
								Push(MakeTalkForm(67, "へいらっしゃい!!<br>店舗のリフォームなら俺たち<br>森野工務店にお任せあれ!!"));
								tempReserveSelectGenkan_ = apdat_.GetReserveInteriorGenkan();
								tempReserveSelectHisashi_ = apdat_.GetReserveInteriorHisashi();
								tempReserveSelectHashira_ = apdat_.GetReserveInteriorHashira();
								tempReserveSelectInnerShop_ = apdat_.GetReserveInteriorInnerShop();
								tempReserveSelectYane_ = apdat_.GetReserveInteriorYane();
								tempReserveSelectShutter_ = apdat_.GetReserveInteriorShutter();
								tempReserveSelectKadan_ = apdat_.GetReserveInteriorKadan();
								tempReserveSelectTable_ = apdat_.GetReserveInteriorTable();
								if(apdat_.GetReserveNow() == 1) {
									if(tempReserveSelectGenkan_ == -1) {
										tempReserveSelectGenkan_ = apdat_.GetInteriorGenkan();
									}
									if(tempReserveSelectHisashi_ == -1) {
										tempReserveSelectHisashi_ = apdat_.GetInteriorHisashi();
									}
									if(tempReserveSelectHashira_ == -1) {
										tempReserveSelectHashira_ = apdat_.GetInteriorHashira();
									}
									if(tempReserveSelectInnerShop_ == -1) {
										tempReserveSelectInnerShop_ = apdat_.GetInteriorInnerShop();
									}
									if(tempReserveSelectYane_ == -1) {
										tempReserveSelectYane_ = apdat_.GetInteriorYane();
									}
									if(tempReserveSelectShutter_ == -1) {
										tempReserveSelectShutter_ = apdat_.GetInteriorShutter();
									}
									if(tempReserveSelectKadan_ == -1) {
										tempReserveSelectKadan_ = apdat_.GetInteriorKadan();
									}
									if(tempReserveSelectTable_ == -1) {
										tempReserveSelectTable_ = apdat_.GetInteriorTable();
									}
								}
								GameForm.nowReformMode_ = true;
								main.AppData.reformSelect_ = -1;
								SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3]);
							}
						} else {
							scrollPageNow_ = 0;
							var _destruct = false;
							if(GameForm.shop_item_stock[_id] == 1) {
								_destruct = true;
							}
							GameForm.shop_item_stock[_id]--;
							scrollMax_ = GameForm.CheckSellKind() - 1;
							select_ = 0;
							if(_destruct) {
								scrollValue_--;
								_destruct = false;
								if(scrollValue_ < 0) {
									scrollValue_ = 0;
								}
							}
							if(_str != string.Empty) {
								Push(MakeEventForm(_str));
							}
							Push(MakeTalkForm(71, "ありがとうございました。<br>他にも何か購入しますか。"));
							if(CheckGekirareSet(_id)) {
								Push(MakeTalkForm(71, "おっと、このセットは仕入れの難しい激レア品ですよ。\t売り切れると今後パンプキン商会には入荷はされませんので大事に使って下さいね。"));
							}
						}
					} else {
						if(data.ItemData.TicketItem(_id) != -1) {
							return Push(MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄが足りません…"));
						} else {
							return Push(MakeDialog("お金が足りません…"));
						}
					}
				}
				// ﾊﾟﾃｨくじ is reached from the shop (TalkString: ｼｮｯﾌﾟ → ﾊﾟﾃｨくじ)
				if(apdat_.IsPushSoftLabel(47)) {
					return Push(MakeGatyaMenuForm());
				}
				if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if(type_ == 60) {
				var _array = FrameMenu();
				if(_array != null) {
					int _selected = _array[0];
					int _scrollPage = _array[1];
					if(_selected == 17) {
						Push(new SubForm(15));
					} else if(_selected == 16) {
						Push(new SubForm(5));
					}
					Pop();
					return apdat_.RemoveAllMenuForms();
				}
				if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if(type_ == 16) {
				var _array = FrameMenu();
				if(_array != null) {
					int _selected = _array[0];
					int _scrollPage = _array[1];
					if(_selected == 17) {
						Push(new SubForm(15));
					} else if(_selected == 16) {
						Push(new SubForm(5));
					}
					Pop();
					return apdat_.RemoveAllMenuForms();
				} else if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if(type_ == 49) {
				frame_ = (frame_ + 1) % int.MaxValue;
				if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
					if(page_ == 0) {
						page_ = 1;
					} else if(page_ == 1) {
						page_ = 2;
					} else if(page_ == 2) {
						page_ = 0;
					}
				} else if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
					if(page_ == 2) {
						page_ = 1;
					} else if(page_ == 1) {
						page_ = 0;
					} else if(page_ == 0) {
						page_ = 2;
					}
				}
				if(apdat_.IsPushSoftLabel(37)) {
					string _temp = apdat_.save_.strs[0];
					try {
						panel.MainPanel _panel = new panel.MainPanel("名前", _temp);
						_panel.Show(canvas_,
							(string name) => {	//完了メソッド
								if(name == null) return;
								apdat_.save_.strs[0] = name;
							}
						);
					} finally {
						SetSoftLabel(main.AppData.softLabels_[37], main.AppData.softLabels_[3]);
					}
				}
				if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if(type_ == 46) {
				if(GameForm.nowInvestAmount_ <= 0) {
					Pop();
					return Push(MakeTalkForm("おっと、現在利用できる経営計画はないようですね…"));
				}
				frame_ = (frame_ + 1) % int.MaxValue;
				if(dialog_ != null) {
					int res = dialog_.result_;
					dialog_ = null;
					if(res == 0) {
						return Pop();
					}
				}

				if(!canvas_.CheckKeyRepeat(KEY_MASK_LEFT) && !canvas_.CheckKeyRepeat(KEY_MASK_RIGHT)) {
					if(canvas_.CheckKeyRepeat(KEY_MASK_UP)) {
						if(select_ > 0) {
							select_--;
						} else {
							scrollPageNow_--;
						}
						if((select_ == 0) && (scrollPageNow_ < 0)) {
							if(GameForm.nowInvestAmount_ <= 5) {
								select_ = GameForm.nowInvestAmount_ - 1;
								scrollPageNow_ = 0;
							} else {
								select_ = 5;
								scrollPageNow_ = GameForm.nowInvestAmount_ - 5 - 1;
								if(scrollPageNow_ < 0) {
									scrollPageNow_ = 0;
								}
							}
						}
					} else if(canvas_.CheckKeyRepeat(KEY_MASK_DOWN)) {
						if(select_ < 5) {
							select_++;
						} else {
							scrollPageNow_++;
						}
						if(select_ + scrollPageNow_ >= GameForm.nowInvestAmount_) {
							select_ = 0;
							scrollPageNow_ = 0;
						}
					}
				}
				if(canvas_.CheckKeyPulse(KEY_MASK_SELECT)) {
					data.Invest _invest = new data.Invest(GameForm.nowInvestIdOrder_[select_ + scrollPageNow_]);
					if(_invest.CheckActCondition()) {
						_invest.Act();
						Pop();
						var _str = "「<0>」を実行しました、結果が出るまで少々お待ち下さい。";
						_str = StringUtil.Replace(LT(_str), "<0>", LT(_invest.name_));
						return Push(MakeTalkForm(_str));
					}
				}
				if(apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else {
				Update5();
			}
			return true;
		}
	}
}
