/*
 * Scores a stack of materials held in haveMaterial_, where index 0 is the base and higher indices
 * sit on top of it. GetNowComboKind compares each not-yet-checked material with the ones below it.
 * It marks the combos it finds in nowComboAll_ and, unless it is only previewing, also in
 * haveCombo_ and the global discovery list. DrawComboIcon then turns each haveCombo_ entry that
 * equals exactly 1 into a medal and an effect, and counts the entry upward so it fires only once.
 * CheckWayou, CulcPrice and the CulcCalory overloads derive the category, price and calories from
 * the same list, and the two reset methods clear this state along with shared MakingForm fields.
 */
using java.util;
namespace data
{
	public partial class Sweets
	{
		/// <summary>
		/// Returns the nowComboAll_ field itself, so a caller holding the result sees it
		/// overwritten by the next call. When culkNow_ is true the combos are only computed:
		/// chanceBonus is set, but bonus icons, haveCombo_ and discoverComboList_ are left
		/// untouched.
		/// </summary>
		public int[] GetNowComboKind(bool culkNow_, bool testOutput, data.Material material)
		{
			comboCount = 0;
			for (int i = 0; i < nowComboAll_.Length; i++)
			{
				// -1 marks a combo kind as absent, and each combo found sets its entry to 1, so
				// callers tell present kinds apart by value.
				nowComboAll_[i] = - 1;
			}
			// For these four material ids the method returns at once with every entry -1, without
			// marking any material as checked.
			if (material.id_ == 31 || material.id_ == 32 || material.id_ == 76 || material.id_ == 33)
			{
				return nowComboAll_;
			}
			// Walks the stack from the base upward, and each material m is compared with the
			// materials below it.
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
					
				// checkedComp_ is set after the passes, so a material is compared only once across
				// calls. Index 0 has nothing below it, runs no passes and is simply marked.
				if (m.checkedComp_ == false)
				{
					// Each pass u compares m with the material at u-1, but many checks use i-1,
					// which does not change between passes. Such a check can hit on every pass, so
					// comboCount counts hits per pass rather than distinct kinds.
					for (int u = i; u > 0; u--)
					{
							
						// down skips size-0 materials below m. Example: i = 3 with size 0 at
						// indices 2 and 1 gives down = 0. If every lower material has size 0, down
						// reaches -1 and is clamped back to 0.
						int down = i - 1;
						if (((data.Material) this.haveMaterial_.ElementAt(down)).size_ == 0)
						{
							while (((data.Material) this.haveMaterial_.ElementAt(down)).size_ == 0)
							{
								down--;
								if (down < 0)
								{
									down = 0;
									break;
								}
							}
						}
							
						// Sharing an image with the nearest sized material below zeroes m's three
						// multipliers and ends the passes, so no combo at all is checked for m.
						if (m.imgId_ == ((data.Material) this.haveMaterial_.ElementAt(down)).imgId_)
						{
							m.appearanceMag_ = 0;
							m.tasteMag_ = 0;
							m.flavorMag_ = 0;
							break;
						}
						// Two genre-2 materials in direct contact get the same zeroing and also
						// skip every combo check.
						if (m.genre_ == 2 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).genre_ == 2)
						{
							m.appearanceMag_ = 0;
							m.tasteMag_ = 0;
							m.flavorMag_ = 0;
							break;
						}
							
						// chanceBonus is static and shared by all instances, and a preview sets it
						// only for a material that passed both rejections above.
						if (culkNow_ == true)
						{
							data.Sweets.chanceBonus = 1;
						}
							
						// Combo 0 needs fruit on both m and the material at u-1, and the bonus
						// icon is placed on that lower material.
						if (m.fruit_ > 0)
						{
							if (((data.Material) this.haveMaterial_.ElementAt(u - 1)).fruit_ > 0)
							{
								if (culkNow_ == false)
								{
									((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
									this.haveCombo_[0] = 1;
									form.GameForm.discoverComboList_[0] = true;
								}
								nowComboAll_[0] = 1;
								this.comboCount++;
							}
						}
							
						// Combo 2 uses the direct neighbour at i-1 without the size-0 skip that
						// down applies.
						if (m.genre_ == 2 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).genre_ == 4)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[2] = 1;
								form.GameForm.discoverComboList_[2] = true;
							}
							nowComboAll_[2] = 1;
							this.comboCount++;
						}
							
						// Combo 3 needs sweet_ of at least 1 on both m and the material at u-1.
						if (m.sweet_ >= 1 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).sweet_ >= 1)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[3] = 1;
								form.GameForm.discoverComboList_[3] = true;
							}
							nowComboAll_[3] = 1;
							this.comboCount++;
						}
							
						// Combo 5 is a size-2 material directly on a size-3 one at i-1.
						if (m.size_ == 2 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).size_ == 3)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[5] = 1;
								form.GameForm.discoverComboList_[5] = true;
							}
							nowComboAll_[5] = 1;
							this.comboCount++;
						}
							
						// Combo 6 is type 1 placed directly on type 0.
						if (m.type_ == 1 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).type_ == 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[6] = 1;
								form.GameForm.discoverComboList_[6] = true;
							}
							nowComboAll_[6] = 1;
							this.comboCount++;
						}
							
							
						// Combo 7 needs both temperatures at most 9 and excludes a genre-4
						// material below.
						if (m.temperature_ <= 9 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).temperature_ <= 9 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).genre_ != 4)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[7] = 1;
								form.GameForm.discoverComboList_[7] = true;
							}
							nowComboAll_[7] = 1;
							this.comboCount++;
						}
							
							
						// The i - 1 == 0 term limits combo 8 to the first material placed on the
						// base, that is i = 1.
						if (m.size_ == 3 && m.genre_ != 4 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).size_ == 3 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).genre_ == 4 && i - 1 == 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[8] = 1;
								form.GameForm.discoverComboList_[8] = true;
							}
							nowComboAll_[8] = 1;
							this.comboCount++;
						}
							
						// Declared inside the pass, so a result found on an earlier u never
						// carries over.
						bool largeBelow = false;
							
						// belowSized repeats the size-0 skip used for down, so the size chain
						// below can look past materials that have no size.
						int belowSized = i - 1;
						if (((data.Material) this.haveMaterial_.ElementAt(belowSized)).size_ == 0)
						{
							while (((data.Material) this.haveMaterial_.ElementAt(belowSized)).size_ == 0)
							{
								belowSized--;
								if (belowSized < 0)
								{
									belowSized = 0;
									break;
								}
							}
						}
						// A small piece on top of a middle piece forms the combo only if a size-3
						// piece sits further down before the next size-1 piece, down to and including
						// index 0.
						if (m.size_ == 1 && ((data.Material) this.haveMaterial_.ElementAt(belowSized)).size_ == 2)
						{
							// Example: sizes 3, 2, 0, 1 at indices 0 to 3 with i = 3. belowSized
							// skips index 2 and stops at 1, which has size 2; the scan passes
							// index 1 and finds size 3 at index 0, so largeBelow becomes true.
							for (int u2 = belowSized; u2 >= 0; u2--)
							{
								if (((data.Material) this.haveMaterial_.ElementAt(u2)).size_ == 3)
								{
									largeBelow = true;
								}
								else if (((data.Material) this.haveMaterial_.ElementAt(u2)).size_ == 1)
								{
									break;
								}
							}
							if (largeBelow)
							{
								if (culkNow_ == false)
								{
									((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									this.haveCombo_[data.Sweets.COMBO_LARGE_MIDDLE_SMALL] = 1;
									form.GameForm.discoverComboList_[data.Sweets.COMBO_LARGE_MIDDLE_SMALL] = true;
								}
								nowComboAll_[data.Sweets.COMBO_LARGE_MIDDLE_SMALL] = 1;
								this.comboCount++;
							}
						}
							
						// Fires when any one of the seven color channels is positive on both m and
						// the material at i-1.
						if ((m.colorR_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorR_ > 0) || (m.colorG_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorG_ > 0) || (m.colorB_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorB_ > 0) || (m.colorY_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorY_ > 0) || (m.colorP_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorP_ > 0) || (m.colorK_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorK_ > 0) || (m.colorW_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorW_ > 0))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_SAME_COLOR] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_SAME_COLOR] = true;
							}
							nowComboAll_[data.Sweets.COMBO_SAME_COLOR] = 1;
							this.comboCount++;
						}
							
						// A red m without white on a white material is tried first. The black
						// variant is tried only when that fails, so at most one accent hit is
						// counted per pass.
						if (m.colorR_ > 0 && m.colorW_ == 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_COLOR_ACCENT] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_COLOR_ACCENT] = true;
							}
							nowComboAll_[data.Sweets.COMBO_COLOR_ACCENT] = 1;
							this.comboCount++;
						}
						else if (m.colorR_ > 0 && m.colorK_ == 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorK_ > 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_COLOR_ACCENT] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_COLOR_ACCENT] = true;
							}
							nowComboAll_[data.Sweets.COMBO_COLOR_ACCENT] = 1;
							this.comboCount++;
						}
							
						// Fires for any of the listed cross-channel pairs, read as top over below:
						// R over G, G over R, Y over P, P over Y, B over Y and Y over B.
						if ((m.colorR_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorG_ > 0) || (m.colorY_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorP_ > 0) || (m.colorB_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorY_ > 0) || (m.colorG_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorR_ > 0) || (m.colorP_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorY_ > 0) || (m.colorY_ > 0 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).colorB_ > 0))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_COLOR_HOSYOKU] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_COLOR_HOSYOKU] = true;
							}
							nowComboAll_[data.Sweets.COMBO_COLOR_HOSYOKU] = 1;
							this.comboCount++;
						}
							
						// Combo 15 pairs two negative wayou_ values. If the material at u-1 is not
						// negative, the base at index 0 is tried instead, and then the base
						// receives the icon.
						if (m.wayou_ < 0 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).wayou_ < 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[15] = 1;
								form.GameForm.discoverComboList_[15] = true;
							}
							nowComboAll_[15] = 1;
							this.comboCount++;
						}
						else if (m.wayou_ < 0 && ((data.Material) this.haveMaterial_.ElementAt(0)).wayou_ < 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
								this.haveCombo_[15] = 1;
								form.GameForm.discoverComboList_[15] = true;
							}
							nowComboAll_[15] = 1;
							this.comboCount++;
						}
							
						// Alamode matches in either order: fruit on m with a listed id at u-1, or
						// fruit at u-1 with a listed id on m.
						if (m.fruit_ > 0 && (((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 1 || ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 37 || ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 10 || ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 79 || ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 1))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_ALAMODE] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_ALAMODE] = true;
							}
							nowComboAll_[data.Sweets.COMBO_ALAMODE] = 1;
							this.comboCount++;
						}
						else if (((data.Material) this.haveMaterial_.ElementAt(u - 1)).fruit_ > 0 && (m.id_ == 1 || m.id_ == 37 || m.id_ == 10 || m.id_ == 79 || m.id_ == 1))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_ALAMODE] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_ALAMODE] = true;
							}
							nowComboAll_[data.Sweets.COMBO_ALAMODE] = 1;
							this.comboCount++;
						}
							
						// Kintoki, and the monburan check after it, also match their id pair in
						// either stacking order.
						if (m.id_ == 23 && (((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 84 || ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 83))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_KINTOKI] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_KINTOKI] = true;
							}
							nowComboAll_[data.Sweets.COMBO_KINTOKI] = 1;
							this.comboCount++;
						}
						else if (((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 23 && (m.id_ == 84 || m.id_ == 83))
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_KINTOKI] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_KINTOKI] = true;
							}
							nowComboAll_[data.Sweets.COMBO_KINTOKI] = 1;
							this.comboCount++;
						}
							
						if (m.id_ == 64 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 65)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_MONBURAN] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_MONBURAN] = true;
							}
							nowComboAll_[data.Sweets.COMBO_MONBURAN] = 1;
							this.comboCount++;
						}
						else if (((data.Material) this.haveMaterial_.ElementAt(u - 1)).id_ == 64 && m.id_ == 65)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_MONBURAN] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_MONBURAN] = true;
							}
							nowComboAll_[data.Sweets.COMBO_MONBURAN] = 1;
							this.comboCount++;
						}
							
						// Combo 20 needs genre 1 and size 3 on both m and the material at u-1.
						if (m.genre_ == 1 && m.size_ == 3 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).genre_ == 1 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).size_ == 3)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[20] = 1;
								form.GameForm.discoverComboList_[20] = true;
							}
							nowComboAll_[20] = 1;
							this.comboCount++;
						}
						// Decosiro is a genre-1 material directly on a genre-2 one.
						if (m.genre_ == 1 && ((data.Material) this.haveMaterial_.ElementAt(i - 1)).genre_ == 2)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_DECOSIRO] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_DECOSIRO] = true;
							}
							nowComboAll_[data.Sweets.COMBO_DECOSIRO] = 1;
							this.comboCount++;
						}
							
						// The bounds on m are strict: tex_ above 1 here, or below -1 for juicy.
						// The material below only needs the matching sign.
						if (m.tex_ > 1 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).tex_ > 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_TEX_PLUS] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_TEX_PLUS] = true;
							}
							nowComboAll_[data.Sweets.COMBO_TEX_PLUS] = 1;
							this.comboCount++;
						}
							
						if (m.tex_ < - 1 && ((data.Material) this.haveMaterial_.ElementAt(u - 1)).tex_ < 0)
						{
							if (culkNow_ == false)
							{
								((data.Material) this.haveMaterial_.ElementAt(u - 1)).bonusIconDraw_ = 15;
								this.haveCombo_[data.Sweets.COMBO_JUICY] = 1;
								form.GameForm.discoverComboList_[data.Sweets.COMBO_JUICY] = true;
							}
							nowComboAll_[data.Sweets.COMBO_JUICY] = 1;
							this.comboCount++;
						}
					}
					m.checkedComp_ = true;
				}
			}
			return nowComboAll_;
		}
		/// <summary>
		/// Each haveCombo_ entry of 1 is a combo found this frame. It spawns one medal and one
		/// effect above the top material, then its counter climbs each frame until it reaches
		/// 30, so the spawn happens only once per combo.
		/// </summary>
		internal void DrawComboIcon(kairo.unity.ui.Graphics g)
		{
			for (int o = 0; o < this.haveCombo_.Length; o++)
			{
				if (this.haveCombo_[o] == 1)
				{
					// The third Effect argument is 2 when chance mode was on in the previous frame
					// and 1 otherwise. Both kinds spawn at x + 50, y - 32 of the topmost material.
					if (beforeChanceMode_ == true)
					{
						form.MakingForm.AddMedal();
						this.effectCombo_.AddElement(new data.Effect(2, o, 2, (int) ((data.Material) data.Sweets.GetInstance().haveMaterial_.LastElement()).x_ + 50, (int) ((data.Material) data.Sweets.GetInstance().haveMaterial_.LastElement()).y_ - 32));
					}
					else
					{
						form.MakingForm.AddMedal();
						this.effectCombo_.AddElement(new data.Effect(2, o, 1, (int) ((data.Material) data.Sweets.GetInstance().haveMaterial_.LastElement()).x_ + 50, (int) ((data.Material) data.Sweets.GetInstance().haveMaterial_.LastElement()).y_ - 32));
					}
				}
				// Counting stops at 30, and an entry of 0 is never touched, so only a combo found
				// this frame equals 1.
				if (this.haveCombo_[o] < 30 && this.haveCombo_[o] > 0)
				{
					this.haveCombo_[o]++;
				}
				// beforeChanceMode2_ takes this frame's chanceMode_ and is copied into
				// beforeChanceMode_ after the loop. As a result, spawning always reads the chance
				// mode from one frame earlier.
				this.beforeChanceMode2_ = form.MakingForm.chanceMode_;
			}
			// Every popup gets the same lifetime of 20 frames per popup plus 10, so three popups
			// each get 70.
			for (int si = 0; si < this.comboPop_.Size(); si++)
			{
				((data.ComboPopup) this.comboPop_.ElementAt(si)).maxDrawFrame_ = this.comboPop_.Size() * 20 + 10;
			}
			beforeChanceMode_ = beforeChanceMode2_;
			// Effects are drawn after spawning, so a new effect shows on the frame it is created.
			this.DrawEffect(g);
		}
		/// <summary>
		/// Draws every combo effect in list order, and neither advances nor removes any of them.
		/// </summary>
		public void DrawEffect(kairo.unity.ui.Graphics g)
		{
			for (int i = 0; i < this.effectCombo_.Size(); i++)
			{
				((data.Effect) this.effectCombo_.ElementAt(i)).Draw(g);
			}
		}
		/// <summary>
		/// Advances each combo effect by one step, and finished effects are not removed here.
		/// </summary>
		public void ActEffect()
		{
			for (int i = 0; i < this.effectCombo_.Size(); i++)
			{
				((data.Effect) this.effectCombo_.ElementAt(i)).Update();
			}
		}
		/// <summary>
		/// Returns true only when every material reports its effect finished, and an empty list
		/// also gives true. The scan stops at the first unfinished material, and effects in
		/// effectCombo_ are not checked.
		/// </summary>
		public bool CheckAllEffectEnd()
		{
			bool flg = true;
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				if (((data.Material) this.haveMaterial_.ElementAt(i)).CheckEndEffect() == false)
				{
					flg = false;
					break;
				}
			}
			return flg;
		}
		/// <summary>
		/// Materials whose wayou_ is 0 pull the running total 10 toward zero, so order matters. For
		/// example, 40 then 0 gives 30, while 0 then 40 gives 40, and a total of 5 followed by a 0
		/// becomes -5.
		/// </summary>
		public void CheckWayou()
		{
			this.wayou_ = 0;
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
				if (m.wayou_ == 0)
				{
					if (this.wayou_ > 0)
					{
						this.wayou_ -= 10;
					}
					else if (this.wayou_ < 0)
					{
						this.wayou_ += 10;
					}
				}
				else
				{
					this.wayou_ += m.wayou_;
				}
			}
			// Clamps the total to the range -100 to 100, so 60 + 60 = 120 becomes 100.
			if (this.wayou_ <= - 100)
			{
				this.wayou_ = - 100;
			}
			if (this.wayou_ >= 100)
			{
				this.wayou_ = 100;
			}
				
			// Below -30 sets okashi_ 0, up to 30 sets 2, and above that up
			// to 100 sets 1. The clamp ensures one branch always matches.
			if (this.wayou_ >= - 100 && this.wayou_ < - 30)
			{
				this.okashi_ = data.Sweets.OKASHI_WAGASHI;
			}
			else if (this.wayou_ >= - 30 && this.wayou_ <= 30)
			{
				this.okashi_ = data.Sweets.OKASHI_DAGASHI;
			}
			else if (this.wayou_ > 30 && this.wayou_ <= 100)
			{
				this.okashi_ = data.Sweets.OKASHI_YOUGASHI;
			}
		}
		/// <summary>
		/// Starts at index 1, so the base material adds no price. Every other material adds its
		/// origin price plus the production skill effect for argument 2.
		/// </summary>
		public void CulcPrice()
		{
			this.defaultPrice_ = 0;
			for (int i = 1; i < this.haveMaterial_.Size(); i++)
			{
				data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
				this.defaultPrice_ += m.OriginMaterial().price_;
				int skillPrice = form.MakingForm.GetProductionSkillAffect(2);
					
				this.defaultPrice_ += skillPrice;
				// nehudaTerminal_ is rewritten on each pass and ends as the full price. The step
				// spreads the gap from the displayed nehudaChanging_ over NEHUDA_CHANGE_END_FRAME
				// frames, so a gap of 200 over 10 frames gives 20 per frame. With only the base
				// material present, neither value is changed.
				form.MakingForm.nehudaTerminal_ = this.defaultPrice_;
				form.MakingForm.nehudaPlusAmount_ = (form.MakingForm.nehudaTerminal_ - form.MakingForm.nehudaChanging_) / form.MakingForm.NEHUDA_CHANGE_END_FRAME;
			}
			this.UpdatePrice();
		}
		/// <summary>
		/// Moves the displayed price one step per call while nehudaChangeFrame_ is positive, and
		/// does nothing once it is 0. On the last frame the display is set to defaultPrice_
		/// exactly, which absorbs any difference left over by the fixed step.
		/// </summary>
		public void ChangeNehuda()
		{
			if (form.MakingForm.nehudaChangeFrame_ > 0)
			{
				form.MakingForm.nehudaChangeFrame_--;
				form.MakingForm.nehudaChanging_ += form.MakingForm.nehudaPlusAmount_;
					
				if (form.MakingForm.nehudaChangeFrame_ == 0)
				{
					form.MakingForm.nehudaChanging_ = this.defaultPrice_;
				}
			}
		}
		/// <summary>
		/// Same as CulcCalory(false), so the skill adjustment and the floor of 10 apply.
		/// </summary>
		public void CulcCalory()
		{
			CulcCalory(false);
		}
		/// <summary>
		/// On first boot, raw calories are summed. Otherwise each non-base material gets the skill
		/// adjustment, and the result is floored at 10, so a negative skill effect
		/// cannot push a single material below it. The base material at index 0 always adds its raw
		/// calories.
		/// </summary>
		public void CulcCalory(bool firstBoot)
		{
			this.calory_ = 0;
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				if (i > 0)
				{
					data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
					if (firstBoot == true)
					{
						this.calory_ += m.calory_;
					}
					else
					{
						// Example: a calory_ of 30 with a skill effect of -25 gives 5, which is
						// raised to 10.
						int materialCalory = m.calory_ + form.MakingForm.GetProductionSkillAffect(4);
						if (materialCalory < 10)
						{
							materialCalory = 10;
						}
						this.calory_ += materialCalory;
					}
				}
				else
				{
					data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
					this.calory_ += m.calory_;
				}
			}
		}
		/// <summary>
		/// Adds Material.GetOkashiCalory for every material's id, base included. Each material's
		/// own calory_ and any skill effect are ignored.
		/// </summary>
		public int GetDendouCalory()
		{
			int d = 0;
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				data.Material m = (data.Material) this.haveMaterial_.ElementAt(i);
				d += data.Material.GetOkashiCalory(m.id_);
			}
			return d;
		}
		public bool CheckCaloryLimit(int id)
		{
			return true;
		}
		/// <summary>
		/// Returns the sweet to a blank state. haveMaterial_ is emptied, the singleton's stats and
		/// multipliers go to 0, and the combo markers go back to -1 while haveCombo_ goes back to
		/// 0, so DrawComboIcon spawns nothing. Shared MakingForm fields for chance, selection,
		/// price display and sauce timing are reset as well.
		/// </summary>
		public void ResetSweets()
		{
			if (this.haveMaterial_.Size() > 0)
			{
				for (int t = 0; t < this.haveMaterial_.Size(); t++)
				{
					data.Material.huttobiNow_ = false;
				}
			}
			this.haveMaterial_.RemoveAllElements();
				
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				if (i == 0)
				{
					this.haveMaterial_.AddElement(new data.Material(3));
				}
				else
				{
					this.haveMaterial_.AddElement(new data.Material(data.Sweets.random_.NextInt(7)));
				}
			}
			// These writes go through GetInstance() rather than this, so they reset the
			// singleton's values.
			data.Sweets.GetInstance().appearance_ = 0;
			data.Sweets.GetInstance().taste_ = 0;
			data.Sweets.GetInstance().flavor_ = 0;
			data.Sweets.GetInstance().appearanceMag_ = 0;
			data.Sweets.GetInstance().tasteMag_ = 0;
			data.Sweets.GetInstance().flavorMag_ = 0;
			data.Sweets.GetInstance().finalAppearance_ = 0;
			data.Sweets.GetInstance().finalTaste_ = 0;
			data.Sweets.GetInstance().finalFlavor_ = 0;
			// Combo effects are cleared here, but ResetDendouSweets keeps them.
			this.effectCombo_.RemoveAllElements();
			this.foodCost_ = 0;
			for (int i = 0; i < this.NowComboKindAll_.Length; i++)
			{
				// -1 is the same no-combo marker that GetNowComboKind writes.
				this.NowComboKindAll_[i] = - 1;
			}
			for (int comboIndex = 0; comboIndex < this.haveCombo_.Length; comboIndex++)
			{
				this.haveCombo_[comboIndex] = 0;
			}
			this.OverHeight_ = 0;
			form.MakingForm.chance_ = 0;
			form.MakingForm.chanceMode_ = false;
			form.MakingForm.redFlash_ = false;
			form.MakingForm.okashiSetWait_ = false;
			form.MakingForm.okashiSetWaitAdvance_ = false;
			form.MakingForm.selectCategory_ = 0;
			form.MakingForm.first_init = true;
			data.Sweets.infoNow_ = false;
			form.MakingForm.costNow_ = 0;
			this.huttobiflag_ = true;
			form.MakingForm.mainOkashiUse = false;
			form.MakingForm.listDishNow_ = 0;
			form.MakingForm.select_ = 0;
			form.MakingForm.statusUpDrawTime_ = 0;
			// Zeroing nehudaChangeFrame_ as well stops ChangeNehuda from stepping the displayed
			// price.
			form.MakingForm.nehudaTerminal_ = 0;
			form.MakingForm.nehudaChanging_ = 0;
			form.MakingForm.nehudaPlusAmount_ = 0;
			form.MakingForm.nehudaChangeFrame_ = 0;
			form.MakingForm.nowSauceWaitTime_ = 0;
			form.MakingForm.nowDrawSauceBox_ = false;
			form.MakingForm.nowSauceTimeEla_ = 0;
			form.MakingForm.newRecord_app = false;
			form.MakingForm.newRecord_tas = false;
			form.MakingForm.newRecord_fla = false;
			// Only this reset turns real-time data drawing back on.
			form.GameForm.drawRealTimeData_ = true;
		}
		/// <summary>
		/// Performs the same reset as ResetSweets with two differences: it clears
		/// eraseDendouSweets_ instead of effectCombo_, and it leaves GameForm.drawRealTimeData_
		/// unchanged.
		/// </summary>
		public void ResetDendouSweets()
		{
			if (this.haveMaterial_.Size() > 0)
			{
				for (int t = 0; t < this.haveMaterial_.Size(); t++)
				{
					data.Material.huttobiNow_ = false;
				}
			}
			this.haveMaterial_.RemoveAllElements();
				
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				if (i == 0)
				{
					this.haveMaterial_.AddElement(new data.Material(3));
				}
				else
				{
					this.haveMaterial_.AddElement(new data.Material(data.Sweets.random_.NextInt(7)));
				}
			}
			data.Sweets.GetInstance().appearance_ = 0;
			data.Sweets.GetInstance().taste_ = 0;
			data.Sweets.GetInstance().flavor_ = 0;
			data.Sweets.GetInstance().appearanceMag_ = 0;
			data.Sweets.GetInstance().tasteMag_ = 0;
			data.Sweets.GetInstance().flavorMag_ = 0;
			data.Sweets.GetInstance().finalAppearance_ = 0;
			data.Sweets.GetInstance().finalTaste_ = 0;
			data.Sweets.GetInstance().finalFlavor_ = 0;
			form.MakingForm.eraseDendouSweets_ = false;
			this.foodCost_ = 0;
			for (int i = 0; i < this.NowComboKindAll_.Length; i++)
			{
				this.NowComboKindAll_[i] = - 1;
			}
			for (int comboIndex = 0; comboIndex < this.haveCombo_.Length; comboIndex++)
			{
				this.haveCombo_[comboIndex] = 0;
			}
			this.OverHeight_ = 0;
			form.MakingForm.chance_ = 0;
			form.MakingForm.chanceMode_ = false;
			form.MakingForm.redFlash_ = false;
			form.MakingForm.okashiSetWait_ = false;
			form.MakingForm.okashiSetWaitAdvance_ = false;
			form.MakingForm.selectCategory_ = 0;
			form.MakingForm.first_init = true;
			data.Sweets.infoNow_ = false;
			form.MakingForm.costNow_ = 0;
			this.huttobiflag_ = true;
			form.MakingForm.mainOkashiUse = false;
			form.MakingForm.listDishNow_ = 0;
			form.MakingForm.select_ = 0;
			form.MakingForm.statusUpDrawTime_ = 0;
			form.MakingForm.nehudaTerminal_ = 0;
			form.MakingForm.nehudaChanging_ = 0;
			form.MakingForm.nehudaPlusAmount_ = 0;
			form.MakingForm.nehudaChangeFrame_ = 0;
			form.MakingForm.nowSauceWaitTime_ = 0;
			form.MakingForm.nowDrawSauceBox_ = false;
			form.MakingForm.nowSauceTimeEla_ = 0;
			form.MakingForm.newRecord_app = false;
			form.MakingForm.newRecord_tas = false;
			form.MakingForm.newRecord_fla = false;
		}
	}
}
