/*
 * Builds a cake as a stack of Material layers and scores combo bonuses between each layer and the
 * layers under it. AddMaterial appends copies of catalogue entries from GameForm.materialAll_ to
 * haveMaterial_, so a lower index is the layer beneath. CheckDecolateComp then walks that list
 * and, for each layer not yet scored, adds COMBO_PARA rows to that layer's appearance, taste and
 * flavor magnitudes. It also zeroes a layer's magnitudes when a stacking penalty applies. Unless
 * it runs as a preview, it marks the partner layer's bonus icon and records each combo in
 * haveCombo_ and GameForm.discoverComboList_.
 */
namespace data
{
	using System;
	using form;
	using java.lang;
	using java.util;
	
	public partial class Sweets : System.Object
	{
		
		/// <summary>
		/// Appends a fresh Material built from the catalogue entry at index id, so id must be a
		/// valid index into GameForm.materialAll_. The stored layer is a new instance, not the
		/// catalogue entry itself.
		/// </summary>
		public void  AddMaterial(int id, int addAppearance, int addTaste, int off_y)
		{
			Material material = new Material();
			((Material) GameForm.materialAll_.ElementAt(id)).CopyMaterial(material);
			// The vertical position is a base of 79 plus the caller's offset; for example, off_y =
			// -10 gives y_ = 69. Vertical velocity starts at zero.
			material.y_ = 79 + off_y;
			material.vy_ = 0f;
			material.havePara_ = true;
			
			// Appending at the end makes this the top layer. CheckDecolateComp compares it with
			// the layers at lower indices.
			haveMaterial_.AddElement(material);
		}
		
		/// <summary>
		/// Running totals: every call adds its argument, and a negative value subtracts.
		/// </summary>
		public void  PlusAppearance(int appearance)
		{
			appearance_ += appearance;
		}
		
		public void  PlusTaste(int taste)
		{
			taste_ += taste;
		}
		
		/// <summary>
		/// The magnitude totals stay separate from the boost fields until CalcStatus copies them
		/// across.
		/// </summary>
		public void  PlusAppearanceMag(int appearanceMag)
		{
			appearanceMag_ += appearanceMag;
		}
		
		public void  PlusTasteMag(int tasteMag)
		{
			tasteMag_ += tasteMag;
		}
		
		public void  PlusFlavorMag(int flavorMag)
		{
			flavorMag_ += flavorMag;
		}
		
		/// <summary>
		/// Copies the three magnitude totals into the boost fields. Boosts therefore only reflect
		/// PlusAppearanceMag, PlusTasteMag and PlusFlavorMag calls made before the latest call
		/// here.
		/// </summary>
		public void  CalcStatus()
		{
			appearanceBoost_ = appearanceMag_;
			tasteBoost_ = tasteMag_;
			flavorBoost_ = flavorMag_;
		}
		
		/// <summary>
		/// Scores every unchecked layer in haveMaterial_ and returns the sum of the three
		/// magnitudes of the last layer it scored. It returns 0 when no layer was unchecked. With
		/// culkNow_ true, bonuses use a multiplier of 1 and no icons or combo records are written.
		/// Otherwise the current chanceBonus field is used as it stands.
		/// </summary>
		public int CheckDecolateComp(bool culkNow_, bool testOutput, Material material)
		{
			int addPara = 0;
			
			// These four catalogue ids skip scoring entirely and return 0. Nothing in the list is
			// marked checked in that case.
			if (material.id_ == 31 || material.id_ == 32 || material.id_ == 76 || material.id_ == 33) return 0;
			for (int j_ = 0; j_ < haveMaterial_.Size(); j_++)
			{
				Material material_ = (Material) haveMaterial_.ElementAt(j_);
				// A layer is scored only once, because checkedComp_ is set after its pass.
				// Re-adding a layer's bonuses would need that flag cleared.
				if (!material_.checkedComp_)
				{
					// 直前に同じ食材が置かれているか
					for (int k_ = j_; k_ > 0; k_--)
					{
						// Finds the nearest layer below j_ whose size_ is not 0, stopping at index
						// 0. For example, with sizes [3, 0, 0, 2] and j_ = 3, w_ starts at 2,
						// steps to 1, then lands on 0.
						int w_ = j_ - 1;
						if (((Material) haveMaterial_.ElementAt(w_)).size_ == 0)
						{
							while (((Material) haveMaterial_.ElementAt(w_)).size_ == 0)
							{
								w_--;
								if (w_ < 0)
								{
									w_ = 0;
									break;
								}
							}
						}
						// Same image as the nearest sized layer below wipes this layer's
						// magnitudes and leaves the k_ loop, so no combo below can add anything
						// back.
						if (material_.imgId_ == ((Material) haveMaterial_.ElementAt(w_)).imgId_)
						{
							// 同じ食材が二度並んだらペナルティ
							material_.appearanceMag_ = 0;
							material_.tasteMag_ = 0;
							material_.flavorMag_ = 0;
							break;
						}
						// Two genre 2 layers directly adjacent get the same wipe-and-stop penalty.
						if (material_.genre_ == 2 && ((Material) haveMaterial_.ElementAt(j_ - 1)).genre_ == 2)
						{
							// アイス乗っけアイスはアウト
							material_.appearanceMag_ = 0;
							material_.tasteMag_ = 0;
							material_.flavorMag_ = 0;
							break;
						}
						
						// The preview path forces the multiplier to 1, and that value stays in the
						// field afterwards.
						if (culkNow_) chanceBonus = 1;
						
						// Tests on k_ - 1 compare with each lower layer in turn as k_ counts down
						// from j_ to 1. Tests on j_ - 1 always compare with the layer directly
						// beneath. The k_ loop only runs when j_ is at least 1, so both indices
						// stay at 0 or above.
						if (material_.fruit_ > 0 && ((Material) haveMaterial_.ElementAt(k_ - 1)).fruit_ > 0)
						{
							material_.appearanceMag_ += COMBO_PARA[0][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[0][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[0][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[0] = 1;
								GameForm.discoverComboList_[0] = true;
							}
						}
						// Genre 2 directly on genre 4.
						if (material_.genre_ == 2 && ((Material) haveMaterial_.ElementAt(j_ - 1)).genre_ == 4)
						{
							material_.appearanceMag_ += COMBO_PARA[2][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[2][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[2][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[2] = 1;
								GameForm.discoverComboList_[2] = true;
							}
						}
						
						// あまいソースに重ねる
						if (material_.sweet_ >= 1 && ((Material) haveMaterial_.ElementAt(k_ - 1)).sweet_ >= 1)
						{
							material_.appearanceMag_ += COMBO_PARA[3][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[3][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[3][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[3] = 1;
								GameForm.discoverComboList_[3] = true;
							}
						}
						
						// 大の上に中
						if (material_.size_ == 2 && ((Material) haveMaterial_.ElementAt(j_ - 1)).size_ == 3)
						{
							material_.appearanceMag_ += COMBO_PARA[5][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[5][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[5][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[5] = 1;
								GameForm.discoverComboList_[5] = true;
							}
						}
						
						// ソースの上にデコ素材
						if (material_.type_ == 1 && ((Material) haveMaterial_.ElementAt(j_ - 1)).type_ == 0)
						{
							material_.appearanceMag_ += COMBO_PARA[6][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[6][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[6][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[6] = 1;
								GameForm.discoverComboList_[6] = true;
							}
						}
						
						// Both layers need temperature_ of 9 or less, and the lower one must not
						// be genre 4.
						if (material_.temperature_ <= 9 && ((Material) haveMaterial_.ElementAt(k_ - 1)).temperature_ <= 9 && ((Material) haveMaterial_.ElementAt(k_ - 1)).genre_ != 4)
						{
							material_.appearanceMag_ += COMBO_PARA[7][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[7][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[7][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[7] = 1;
								GameForm.discoverComboList_[7] = true;
							}
						}
						
						// 冷感あり大の上に冷感なし大
						if (material_.size_ == 3 && material_.genre_ != 4 && ((Material) haveMaterial_.ElementAt(j_ - 1)).size_ == 3 && ((Material) haveMaterial_.ElementAt(j_ - 1)).genre_ == 4 && j_ - 1 == 0)
						{
							material_.appearanceMag_ += COMBO_PARA[8][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[8][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[8][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[8] = 1;
								GameForm.discoverComboList_[8] = true;
							}
						}
						
						// Same skip over size 0 layers as w_, used for the large–middle–small
						// check.
						int u_ = j_ - 1;
						bool commCheck_ = false;
						if (((Material) haveMaterial_.ElementAt(u_)).size_ == 0)
						{
							while (((Material) haveMaterial_.ElementAt(u_)).size_ == 0)
							{
								u_--;
								if (u_ < 0)
								{
									u_ = 0;
									break;
								}
							}
						}
						// A size 1 layer on a size 2 layer qualifies if, scanning down from u_, a
						// size 3 layer appears before any size 1 layer. For example, sizes [3, 2,
						// 1] with j_ = 2 scan index 1 and then find size 3 at index 0. Sizes [1,
						// 2, 1] hit size 1 at index 0 and fail.
						if (material_.size_ == 1 && ((Material) haveMaterial_.ElementAt(u_)).size_ == 2)
						{
							// The scan runs down to and includes the bottom layer.
							for (int i_ = u_; i_ >= 0; i_--)
							{
								if (((Material) haveMaterial_.ElementAt(i_)).size_ == 3)
								{
									commCheck_ = true;
								}
								else if (((Material) haveMaterial_.ElementAt(i_)).size_ == 1)
								{
									break;
								}
							}
							if (commCheck_)
							{
								material_.appearanceMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][0] * chanceBonus;
								material_.tasteMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][1] * chanceBonus;
								material_.flavorMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_LARGE_MIDDLE_SMALL] = 1;
									GameForm.discoverComboList_[COMBO_LARGE_MIDDLE_SMALL] = true;
								}
							}
						}
						
						// 同色の上に同色
						if ((material_.colorR_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorR_ > 0) || (material_.colorG_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorG_ > 0) || (material_.colorB_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorB_ > 0) || (material_.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorY_ > 0) || (material_.colorP_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorP_ > 0) || (material_.colorK_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorK_ > 0) || (material_.colorW_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorW_ > 0))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_SAME_COLOR][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_SAME_COLOR][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_SAME_COLOR][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_SAME_COLOR] = 1;
								GameForm.discoverComboList_[COMBO_SAME_COLOR] = true;
							}
						}
						
						// 食感＋
						if (material_.tex_ > 1 && ((Material) haveMaterial_.ElementAt(k_ - 1)).tex_ > 0)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_TEX_PLUS][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_TEX_PLUS][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_TEX_PLUS][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_TEX_PLUS] = 1;
								GameForm.discoverComboList_[COMBO_TEX_PLUS] = true;
							}
						}
						
						// 同色以外にアクセント色を宛てる
						if (material_.colorR_ > 0 && material_.colorW_ == 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorW_ > 0)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_ACCENT] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
							}
						}
						else if (material_.colorR_ > 0 && material_.colorK_ == 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorK_ > 0)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_ACCENT] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
							}
						}
						
						// ほしょく
						if ((material_.colorR_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorG_ > 0) || (material_.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorP_ > 0) || (material_.colorB_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorY_ > 0) || (material_.colorG_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorR_ > 0) || (material_.colorP_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorY_ > 0) || (material_.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(j_ - 1)).colorB_ > 0))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_HOSYOKU] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_HOSYOKU] = true;
							}
						}
						
						// When the k_ - 1 layer does not have negative wayou_, the bottom layer at
						// index 0 is tried instead, and the icon goes on whichever layer matched.
						if (material_.wayou_ < 0 && ((Material) haveMaterial_.ElementAt(k_ - 1)).wayou_ < 0)
						{
							material_.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[15] = 1;
								GameForm.discoverComboList_[15] = true;
							}
						}
						else if (material_.wayou_ < 0 && ((Material) haveMaterial_.ElementAt(0)).wayou_ < 0)
						{
							material_.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
								haveCombo_[15] = 1;
								GameForm.discoverComboList_[15] = true;
							}
						}
						
						// りんご飴補正
						// 食材の上にフルーツ
						if (material_.fruit_ > 0 && (((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 1 || ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 37 || ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 10 || ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 79 || ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 1))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_ALAMODE] = 1;
								GameForm.discoverComboList_[COMBO_ALAMODE] = true;
							}
						}
						// フルーツの上に食材
						else if (((Material) haveMaterial_.ElementAt(k_ - 1)).fruit_ > 0 && (material_.id_ == 1 || material_.id_ == 37 || material_.id_ == 10 || material_.id_ == 79 || material_.id_ == 1))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_ALAMODE] = 1;
								GameForm.discoverComboList_[COMBO_ALAMODE] = true;
							}
						}
						
						// キントキ補正
						// きんつばの上に金時
						if (material_.id_ == 23 && (((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 84 || ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 83))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_KINTOKI] = 1;
								GameForm.discoverComboList_[COMBO_KINTOKI] = true;
							}
						}
						// 金時の上にきんつば
						else if (((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 23 && (material_.id_ == 84 || material_.id_ == 83))
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_KINTOKI] = 1;
								GameForm.discoverComboList_[COMBO_KINTOKI] = true;
							}
						}
						
						//モンブラン補正
						if (material_.id_ == 64 && ((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 65)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_MONBURAN] = 1;
								GameForm.discoverComboList_[COMBO_MONBURAN] = true;
							}
						}
						else if (((Material) haveMaterial_.ElementAt(k_ - 1)).id_ == 64 && material_.id_ == 65)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_MONBURAN] = 1;
								GameForm.discoverComboList_[COMBO_MONBURAN] = true;
							}
						}
						
						// 饅頭系
						if (material_.genre_ == 1 && material_.size_ == 3 && ((Material) haveMaterial_.ElementAt(k_ - 1)).genre_ == 1 && ((Material) haveMaterial_.ElementAt(k_ - 1)).size_ == 3)
						{
							material_.appearanceMag_ += COMBO_PARA[20][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[20][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[20][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[20] = 1;
								GameForm.discoverComboList_[20] = true;
							}
						}
						
						// Genre 1 directly on genre 2.
						if (material_.genre_ == 1 && ((Material) haveMaterial_.ElementAt(j_ - 1)).genre_ == 2)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_DECOSIRO][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_DECOSIRO][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_DECOSIRO][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_DECOSIRO] = 1;
								GameForm.discoverComboList_[COMBO_DECOSIRO] = true;
							}
						}
						
						// 食感がマイナスの上にマイナス
						if (material_.tex_ < - 1 && ((Material) haveMaterial_.ElementAt(k_ - 1)).tex_ < 0)
						{
							material_.appearanceMag_ += COMBO_PARA[COMBO_JUICY][0] * chanceBonus;
							material_.tasteMag_ += COMBO_PARA[COMBO_JUICY][1] * chanceBonus;
							material_.flavorMag_ += COMBO_PARA[COMBO_JUICY][2] * chanceBonus;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(k_ - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_JUICY] = 1;
								GameForm.discoverComboList_[COMBO_JUICY] = true;
							}
						}
					}
					
					// Reached after a penalty break as well, so a penalised layer is also never
					// rescored.
					material_.checkedComp_ = true;
					
					// Overwritten for each scored layer, so the returned value belongs only to the
					// highest-index layer scored in this call. A penalised layer contributes 0.
					addPara = material_.appearanceMag_ + material_.tasteMag_ + material_.flavorMag_;
				}
			}
			
			return addPara;
		}
	}
}
