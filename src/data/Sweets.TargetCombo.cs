/*
 * Scores one chosen combination rule, picked by targetComp, over the stacked Material entries in
 * haveMaterial_, where index 0 is the bottom layer. Each layer whose checkedComp_ is false is
 * compared with the layers beneath it, and matches add rows of COMBO_PARA, scaled by the
 * chanceBonus field, to that layer's appearance, taste and flavor amounts. Some rules compare only
 * with the layer directly below, and others with each lower layer in turn. When culkNow_ is false,
 * a match also sets icon timers and records the combo in haveCombo_ and
 * form.GameForm.discoverComboList_. Checked layers are marked so that later calls leave them
 * unscored.
 */
namespace data
{
	public partial class Sweets
	{
	/// <summary>
	/// Returns the summed three amounts of the last layer scored in this call, or 0 if no layer was
	/// unchecked or the material id is excluded. Every haveMaterial_ element must be a Material, or
	/// the casts throw.
	/// </summary>
	public int CheckTargetDecolateComp(bool culkNow_, bool testOutput, Material material, int targetComp)
	{
		int totalMag_ = 0;
		// For these ids the method returns at once, leaving every layer's amounts and checkedComp_
		// flag as they were.
		if (material.id_ == 31 || material.id_ == 32 || material.id_ == 76 || material.id_ == 33)
		{
			return 0;
		}
		for (int i = 0; i < haveMaterial_.Size(); i++)
		{
			Material wmat = (Material) haveMaterial_.ElementAt(i);
			// The amounts are cleared for every layer, checked ones included, and checked layers
			// are not scored again, so after a call only the newly checked layers hold nonzero
			// amounts.
			wmat.appearanceMag_ = 0;
			wmat.tasteMag_ = 0;
			wmat.flavorMag_ = 0;
			if (!wmat.checkedComp_)
			{
				// j runs from i down to 1, so rules reading j - 1 meet each lower layer in turn;
				// for i = 3 they compare with indexes 2, 1 and 0. For i = 0 the loop body never
				// runs, and the bottom layer is just marked checked with zero amounts.
				for (int j = i; j > 0; j--)
				{
					// targetNum starts at the layer directly below and does not depend on j. The
					// walk below moves it down to the nearest layer whose size_ is not 0.
					int targetNum = i - 1;
					if (((Material) haveMaterial_.ElementAt(targetNum)).size_ == 0)
					{
						while (((Material) haveMaterial_.ElementAt(targetNum)).size_ == 0)
						{
							targetNum--;
							// Stopping at -1 keeps ElementAt from being called with a negative
							// index when every lower layer has size_ 0.
							if (targetNum < 0)
							{
								break;
							}
						}
					}
					// A layer that shares imgId_ with the nearest nonzero-size layer below it
					// scores nothing. Neither targetNum nor i - 1 changes with j, so this test and
					// the next one give the same answer on every pass. When they hold, they hold
					// on the first pass, before anything has been added.
					if (targetNum >= 0 && wmat.imgId_ == ((Material) haveMaterial_.ElementAt(targetNum)).imgId_)
					{
						wmat.appearanceMag_ = 0;
						wmat.tasteMag_ = 0;
						wmat.flavorMag_ = 0;
						break;
					}
					// Two adjacent layers of genre_ 2 also cancel all scoring for the upper one.
					if (wmat.genre_ == 2 && ((Material) haveMaterial_.ElementAt(i - 1)).genre_ == 2)
					{
						wmat.appearanceMag_ = 0;
						wmat.tasteMag_ = 0;
						wmat.flavorMag_ = 0;
						break;
					}
					// Outside the culkNow_ case, chanceBonus keeps its current field value, and
					// that value scales every amount added below.
					if (culkNow_)
					{
						chanceBonus = 1;
					}
					// Rule 0 needs fruit_ on both this layer and the lower layer for the current
					// j. Unlike most rules, only this layer gets flash_ set.
					if (targetComp == 0 && wmat.fruit_ > 0 && ((Material) haveMaterial_.ElementAt(j - 1)).fruit_ > 0)
					{
						wmat.appearanceMag_ += COMBO_PARA[0][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[0][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[0][2] * chanceBonus;
						wmat.flash_ = 20;
						// Only when culkNow_ is false does a match mark the partner's icon, set
						// the haveCombo_ slot and record the discovery. The amounts and flash_ are
						// applied in both cases.
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
							haveCombo_[0] = 1;
							form.GameForm.discoverComboList_[0] = true;
						}
					}
					// Rule 2 needs this layer to be genre_ 2 and the layer directly below to be
					// genre_ 4.
					if (targetComp == 2 && wmat.genre_ == 2 && ((Material) haveMaterial_.ElementAt(i - 1)).genre_ == 4)
					{
						wmat.appearanceMag_ += COMBO_PARA[2][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[2][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[2][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
							haveCombo_[2] = 1;
							form.GameForm.discoverComboList_[2] = true;
						}
					}
					// Rule 3 needs sweet_ of at least 1 on both layers. For example, if
					// COMBO_PARA[3] were {2, 1, 1} and chanceBonus 1, one match adds 2, 1 and 1,
					// giving a sum of 4.
					if (targetComp == 3 && wmat.sweet_ >= 1 && ((Material) haveMaterial_.ElementAt(j - 1)).sweet_ >= 1)
					{
						wmat.appearanceMag_ += COMBO_PARA[3][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[3][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[3][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
							haveCombo_[3] = 1;
							form.GameForm.discoverComboList_[3] = true;
						}
					}
					// Rule 5 needs size_ 2 sitting directly on size_ 3.
					if (targetComp == 5 && wmat.size_ == 2 && ((Material) haveMaterial_.ElementAt(i - 1)).size_ == 3)
					{
						wmat.appearanceMag_ += COMBO_PARA[5][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[5][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[5][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
							haveCombo_[5] = 1;
							form.GameForm.discoverComboList_[5] = true;
						}
					}
					// Rule 6 needs type_ 1 sitting directly on type_ 0.
					if (targetComp == 6 && wmat.type_ == 1 && ((Material) haveMaterial_.ElementAt(i - 1)).type_ == 0)
					{
						wmat.appearanceMag_ += COMBO_PARA[6][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[6][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[6][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
							haveCombo_[6] = 1;
							form.GameForm.discoverComboList_[6] = true;
						}
					}
					// Rule 7 needs temperature_ of 9 or less on both layers, and the lower layer
					// must not be genre_ 4.
					if (targetComp == 7 && wmat.temperature_ <= 9 && ((Material) haveMaterial_.ElementAt(j - 1)).temperature_ <= 9 && ((Material) haveMaterial_.ElementAt(j - 1)).genre_ != 4)
					{
						wmat.appearanceMag_ += COMBO_PARA[7][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[7][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[7][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
							haveCombo_[7] = 1;
							form.GameForm.discoverComboList_[7] = true;
						}
					}
					// Rule 8 only applies when i is 1, because the partner must be index 0. A
					// non-genre_ 4 size_ 3 layer must sit on a genre_ 4 size_ 3 bottom layer.
					if (targetComp == 8 && wmat.size_ == 3 && wmat.genre_ != 4 && ((Material) haveMaterial_.ElementAt(i - 1)).size_ == 3 && ((Material) haveMaterial_.ElementAt(i - 1)).genre_ == 4 && i - 1 == 0)
					{
						wmat.appearanceMag_ += COMBO_PARA[8][0] * chanceBonus;
						wmat.tasteMag_ += COMBO_PARA[8][1] * chanceBonus;
						wmat.flavorMag_ += COMBO_PARA[8][2] * chanceBonus;
						wmat.flash_ = 20;
						((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
						if (!culkNow_)
						{
							((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
							haveCombo_[8] = 1;
							form.GameForm.discoverComboList_[8] = true;
						}
					}
					bool largeBelow = false;
					// Rule 10 repeats the walk past size_ 0 layers, because targetNum may have
					// been left at -1 by the walk above.
					if (targetComp == 10)
					{
						targetNum = i - 1;
						if (((Material) haveMaterial_.ElementAt(targetNum)).size_ == 0)
						{
							while (((Material) haveMaterial_.ElementAt(targetNum)).size_ == 0)
							{
								targetNum--;
								if (targetNum < 0)
								{
									break;
								}
							}
						}
						// This layer must be size_ 1 over a nearest nonzero layer of size_ 2. For
						// sizes 3, 2, 1 at indexes 0, 1, 2 and i = 2, targetNum is 1, the scan
						// reaches index 0 and finds size 3, so the rule matches.
						if (wmat.size_ == 1 && targetNum >= 0 && ((Material) haveMaterial_.ElementAt(targetNum)).size_ == 2)
						{
							// This scans down from that layer for a size-3 layer, stopping at the
							// first size-1 layer. The scan runs down to and includes index 0.
							for (int k = targetNum; k >= 0; k--)
							{
								if (((Material) haveMaterial_.ElementAt(k)).size_ == 3)
								{
									largeBelow = true;
									continue;
								}
								else if (((Material) haveMaterial_.ElementAt(k)).size_ == 1)
								{
									break;
								}
							}
							// Here flash_ is set only on this layer, while the icon timer goes to
							// the layer directly below, even if that layer has size_ 0.
							if (largeBelow)
							{
								wmat.appearanceMag_ += COMBO_PARA[10][0] * chanceBonus;
								wmat.tasteMag_ += COMBO_PARA[10][1] * chanceBonus;
								wmat.flavorMag_ += COMBO_PARA[10][2] * chanceBonus;
								wmat.flash_ = 20;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									haveCombo_[10] = 1;
									form.GameForm.discoverComboList_[10] = true;
								}
							}
						}
					}
					if (targetComp == 11)
					{
						// Rule 11 matches when this layer and the one directly below are both
						// nonzero in at least one of the same colour channels.
						if (wmat.colorR_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorR_ > 0 || wmat.colorG_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorG_ > 0 || wmat.colorB_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorB_ > 0 || wmat.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || wmat.colorP_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorP_ > 0 || wmat.colorK_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorK_ > 0 || wmat.colorW_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[11][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[11][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[11][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[11] = 1;
								form.GameForm.discoverComboList_[11] = true;
							}
						}
					}
					if (targetComp == 13)
					{
						// Rule 13 needs colorR_ on this layer, and a colour the layer below has
						// but this one lacks: W is tried first, then K. The else keeps a layer
						// from scoring twice.
						if (wmat.colorR_ > 0 && wmat.colorW_ == 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[13][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[13][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[13][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[13] = 1;
								form.GameForm.discoverComboList_[13] = true;
							}
						}
						else if (wmat.colorR_ > 0 && wmat.colorK_ == 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorK_ > 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[13][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[13][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[13][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[13] = 1;
								form.GameForm.discoverComboList_[13] = true;
							}
						}
					}
					if (targetComp == 14)
					{
						// Rule 14 matches only the listed pairs, each pairing a channel on this
						// layer with a different channel on the layer below.
						if (wmat.colorR_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorG_ > 0 || wmat.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorP_ > 0 || wmat.colorB_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || wmat.colorG_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorR_ > 0 || wmat.colorP_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || wmat.colorY_ > 0 && ((Material) haveMaterial_.ElementAt(i - 1)).colorB_ > 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[14][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[14][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[14][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[14] = 1;
								form.GameForm.discoverComboList_[14] = true;
							}
						}
					}
					if (targetComp == 15)
					{
						// Rule 15 needs negative wayou_ on both layers. When the lower layer for
						// this j does not qualify, the bottom layer at index 0 is tried instead.
						if (wmat.wayou_ < 0 && ((Material) haveMaterial_.ElementAt(j - 1)).wayou_ < 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[15] = 1;
								form.GameForm.discoverComboList_[15] = true;
							}
						}
						else if (wmat.wayou_ < 0 && ((Material) haveMaterial_.ElementAt(0)).wayou_ < 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(0)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
								haveCombo_[15] = 1;
								form.GameForm.discoverComboList_[15] = true;
							}
						}
					}
					if (targetComp == 16)
					{
						// alamodeFound stops the reversed check below from adding rule 16 a second
						// time for the same pair in one pass.
						bool alamodeFound = false;
						if (wmat.fruit_ > 0)
						{
							// This layer has fruit_ and the lower layer has one of the listed ids.
							// The reversed check takes fruit_ below with a listed id on this
							// layer.
							if (((Material) haveMaterial_.ElementAt(j - 1)).id_ == 1 || ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 37 || ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 10 || ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 79 || ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 1)
							{
								wmat.appearanceMag_ += COMBO_PARA[16][0] * chanceBonus;
								wmat.tasteMag_ += COMBO_PARA[16][1] * chanceBonus;
								wmat.flavorMag_ += COMBO_PARA[16][2] * chanceBonus;
								wmat.flash_ = 20;
								((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
									haveCombo_[16] = 1;
									form.GameForm.discoverComboList_[16] = true;
								}
								alamodeFound = true;
							}
						}
						if (!alamodeFound && ((Material) haveMaterial_.ElementAt(j - 1)).fruit_ > 0)
						{
							if (wmat.id_ == 1 || wmat.id_ == 37 || wmat.id_ == 10 || wmat.id_ == 79 || wmat.id_ == 1)
							{
								wmat.appearanceMag_ += COMBO_PARA[16][0] * chanceBonus;
								wmat.tasteMag_ += COMBO_PARA[16][1] * chanceBonus;
								wmat.flavorMag_ += COMBO_PARA[16][2] * chanceBonus;
								wmat.flash_ = 20;
								((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
									haveCombo_[16] = 1;
									form.GameForm.discoverComboList_[16] = true;
								}
							}
						}
					}
					if (targetComp == 17)
					{
						// Rule 17 pairs id 23 with id 84 or 83 in either order, and kintokiFound
						// blocks the reversed check after a match.
						bool kintokiFound = false;
						if (wmat.id_ == 23)
						{
							if (((Material) haveMaterial_.ElementAt(j - 1)).id_ == 84 || ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 83)
							{
								wmat.appearanceMag_ += COMBO_PARA[17][0] * chanceBonus;
								wmat.tasteMag_ += COMBO_PARA[17][1] * chanceBonus;
								wmat.flavorMag_ += COMBO_PARA[17][2] * chanceBonus;
								wmat.flash_ = 20;
								((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
									haveCombo_[17] = 1;
									form.GameForm.discoverComboList_[17] = true;
								}
								kintokiFound = true;
							}
						}
						if (!kintokiFound && ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 23)
						{
							if (wmat.id_ == 84 || wmat.id_ == 83)
							{
								wmat.appearanceMag_ += COMBO_PARA[17][0] * chanceBonus;
								wmat.tasteMag_ += COMBO_PARA[17][1] * chanceBonus;
								wmat.flavorMag_ += COMBO_PARA[17][2] * chanceBonus;
								wmat.flash_ = 20;
								((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
								if (!culkNow_)
								{
									((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
									haveCombo_[17] = 1;
									form.GameForm.discoverComboList_[17] = true;
								}
							}
						}
					}
					if (targetComp == 19)
					{
						// Rule 19 pairs ids 64 and 65 in either order. The else if lets only one
						// direction add per pass.
						if (wmat.id_ == 64 && ((Material) haveMaterial_.ElementAt(j - 1)).id_ == 65)
						{
							wmat.appearanceMag_ += COMBO_PARA[19][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[19][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[19][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[19] = 1;
								form.GameForm.discoverComboList_[19] = true;
							}
						}
						else if (((Material) haveMaterial_.ElementAt(j - 1)).id_ == 64 && wmat.id_ == 65)
						{
							wmat.appearanceMag_ += COMBO_PARA[19][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[19][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[19][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[19] = 1;
								form.GameForm.discoverComboList_[19] = true;
							}
						}
					}
					if (targetComp == 20)
					{
						// Rule 20 needs both layers to be genre_ 1 and size_ 3.
						if (wmat.genre_ == 1 && wmat.size_ == 3 && ((Material) haveMaterial_.ElementAt(j - 1)).genre_ == 1 && ((Material) haveMaterial_.ElementAt(j - 1)).size_ == 3)
						{
							wmat.appearanceMag_ += COMBO_PARA[20][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[20][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[20][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[20] = 1;
								form.GameForm.discoverComboList_[20] = true;
							}
						}
					}
					if (targetComp == 21)
					{
						// Rule 21 needs genre_ 1 sitting directly on genre_ 2.
						if (wmat.genre_ == 1 && ((Material) haveMaterial_.ElementAt(i - 1)).genre_ == 2)
						{
							wmat.appearanceMag_ += COMBO_PARA[21][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[21][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[21][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[21] = 1;
								form.GameForm.discoverComboList_[21] = true;
							}
						}
					}
					if (targetComp == 12)
					{
						// Rule 12 needs tex_ above 1 on this layer and any positive tex_ on the
						// lower layer.
						if (wmat.tex_ > 1 && ((Material) haveMaterial_.ElementAt(j - 1)).tex_ > 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[12][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[12][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[12][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[12] = 1;
								form.GameForm.discoverComboList_[12] = true;
							}
						}
					}
					if (targetComp == 22)
					{
						// Rule 22 mirrors rule 12: tex_ below -1 on this layer and any negative
						// tex_ on the lower layer.
						if (wmat.tex_ < -1 && ((Material) haveMaterial_.ElementAt(j - 1)).tex_ < 0)
						{
							wmat.appearanceMag_ += COMBO_PARA[22][0] * chanceBonus;
							wmat.tasteMag_ += COMBO_PARA[22][1] * chanceBonus;
							wmat.flavorMag_ += COMBO_PARA[22][2] * chanceBonus;
							wmat.flash_ = 20;
							((Material) haveMaterial_.ElementAt(j - 1)).flash_ = 20;
							if (!culkNow_)
							{
								((Material) haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[22] = 1;
								form.GameForm.discoverComboList_[22] = true;
							}
						}
					}
				}
				// Marking the layer checked keeps later calls from scoring it again, so they only
				// clear its amounts.
				wmat.checkedComp_ = true;
				// The sum is overwritten for each scored layer rather than accumulated, so the
				// result reflects only the highest-indexed layer scored in this call.
				totalMag_ = wmat.appearanceMag_ + wmat.tasteMag_ + wmat.flavorMag_;
			}
		}
		// The value is 0 when every layer was already checked, or when the only newly checked
		// layer is index 0.
		return totalMag_;
	}
	}
}
