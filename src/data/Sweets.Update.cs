/*
 * Draws and updates a stack of materials in haveMaterial_, where a lower index sits lower in the
 * stack because each material's height is summed from the entries before it. The three Draw
 * methods render that stack in the same fixed pass order: back layer, middle layer, front layer,
 * big-circle-deco fronts, then top layer. They differ only in origin, clip and backdrop. Update
 * runs once per frame and does the following in order: overflow fall, oven sauce transfer,
 * one-time stat accumulation, movement, ground layout via AdjustSweetsGround, a combo check on the
 * top material, a chain of Calc/Culc recalculations, and popup expiry. AddMaterial appends a
 * copied template on top, and the next Update folds its stats in.
 */
using System;
using System.Linq;
using java.util;

using kairo.common.cfg;
using kairo.unity.ui;

using main;
using form;


namespace data {
	public partial class Sweets {

		/// <summary>
		/// Draws the stack into a shifted, clipped area. The origin and clip are set, then restored
		/// or cleared at the end, so callers keep their own origin.
		/// </summary>
		public void DrawOkashiKyoukaPoint(Graphics g, int drawZureX, int drawZureY) {
			int mx = g.GetOriginX();
			int my = g.GetOriginY();

			g.SetOrigin(3 + drawZureX, 63 + drawZureY - 199);
			g.SetClip(7, 100, 108, 71);

			// decoFlag picks between two ways of drawing the imgDepth_ 1 pass below. It is set if
			// any material has one of the listed ids. The loop does not stop early, so every entry
			// is checked.
			bool decoFlag = false;
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 21 || ((Material)haveMaterial_.ElementAt(i)).id_ == 49 || ((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 44 || ((Material)haveMaterial_.ElementAt(i)).id_ == 51) {
					decoFlag = true;
				}
			}
			// Materials at imgDepth_ 2 are drawn first so every later pass covers them.
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 2) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			if (decoFlag) {
				// Each row is [list index, id]. Reordering these rows changes only the draw order
				// and leaves haveMaterial_ itself in stack order.
				int[][] depthWork = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					depthWork[i][0] = i;
					depthWork[i][1] = m.id_;
				}
				// Rows 0 and 1 are never moved. From row 2 on, a big-circle-deco row is pulled in
				// front of any non-deco row, and otherwise lower indices come first. For example,
				// with five rows where row 3 is a deco, k=2 swaps it in, giving [0,1,3,2,4], and
				// no later pair swaps.
				for (int k = 2; k < haveMaterial_.Size() - 1; k++) {
					for (int j = k + 1; j < haveMaterial_.Size(); j++) {
						if (CheckBigCircleDeco(depthWork[k][1]) == false && CheckBigCircleDeco(depthWork[j][1]) == true) {
							int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							work[0][0] = depthWork[k][0];
							work[0][1] = depthWork[k][1];
							depthWork[k][0] = depthWork[j][0];
							depthWork[k][1] = depthWork[j][1];
							depthWork[j][0] = work[0][0];
							depthWork[j][1] = work[0][1];
						} else {
							if (depthWork[k][0] > depthWork[j][0]) {
								int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								work[0][0] = depthWork[k][0];
								work[0][1] = depthWork[k][1];
								depthWork[k][0] = depthWork[j][0];
								depthWork[k][1] = depthWork[j][1];
								depthWork[j][0] = work[0][0];
								depthWork[j][1] = work[0][1];
							}
						}
					}
				}
				// Walks rows in the sorted order. Entries at imgDepth_ 1 are drawn only if exist_
				// is set. Other entries are drawn here only when CheckBigCircleDeco is true, and
				// that branch does not check exist_.
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(depthWork[i][0]);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					} else {
						if (CheckBigCircleDeco(depthWork[i][1])) {
							m.Draw(g);
						}
					}
				}
			} else {
				// Without decoFlag, the imgDepth_ 1 pass simply follows list order.
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					}
				}
			}
			// imgDepth_ 0 is drawn after the middle layer, so it lies over it.
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 0) {
					if (m.exist_) {
						m.Draw(g);
					}
				}
			}
			// Existing big-circle decos get a second, front image via DrawFront, placed above
			// every depth 0, 1 and 2 material.
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (CheckBigCircleDeco(m.id_)) {
					if (m.exist_) {
						m.DrawFront(g);
					}
				}
			}
			// imgDepth_ 3 is drawn last, so it is topmost.
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 3) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			// The origin goes back to its saved value, but the clip is cleared rather than
			// restored, so a caller's earlier clip does not survive this call.
			g.SetOrigin(mx, my);
			g.ClearClip();
		}

		/// <summary>
		/// Same passes and reorder as DrawOkashiKyoukaPoint, with origin at (x, y) and a narrower
		/// clip.
		/// </summary>
		public void DrawOkashiDetailCustomerLike(Graphics g, int x, int y) {
			int mx = g.GetOriginX();
			int my = g.GetOriginY();

			g.SetOrigin(x, y);
			g.SetClip(11, 103, 101, 60);

			// DrawSeb is called twice, the second time with x shifted left by 8. This runs before
			// any material, so whatever it draws sits behind the whole stack.
			AppData.resCom_.DrawSeb(g, x, 103, 72);
			AppData.resCom_.DrawSeb(g, x-8, 103, 72);
			bool decoFlag = false;
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 21 || ((Material)haveMaterial_.ElementAt(i)).id_ == 49 || ((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 44 || ((Material)haveMaterial_.ElementAt(i)).id_ == 51) {
					decoFlag = true;
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 2) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			if (decoFlag) {
				int[][] depthWork = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					depthWork[i][0] = i;
					depthWork[i][1] = m.id_;
				}
				for (int k = 2; k < haveMaterial_.Size() - 1; k++) {
					for (int j = k + 1; j < haveMaterial_.Size(); j++) {
						if (CheckBigCircleDeco(depthWork[k][1]) == false && CheckBigCircleDeco(depthWork[j][1]) == true) {
							int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							work[0][0] = depthWork[k][0];
							work[0][1] = depthWork[k][1];
							depthWork[k][0] = depthWork[j][0];
							depthWork[k][1] = depthWork[j][1];
							depthWork[j][0] = work[0][0];
							depthWork[j][1] = work[0][1];
						} else {
							if (depthWork[k][0] > depthWork[j][0]) {
								int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								work[0][0] = depthWork[k][0];
								work[0][1] = depthWork[k][1];
								depthWork[k][0] = depthWork[j][0];
								depthWork[k][1] = depthWork[j][1];
								depthWork[j][0] = work[0][0];
								depthWork[j][1] = work[0][1];
							}
						}
					}
				}
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(depthWork[i][0]);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					} else {
						if (CheckBigCircleDeco(depthWork[i][1])) {
							m.Draw(g);
						}
					}
				}
			} else {
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 0) {
					if (m.exist_) {
						m.Draw(g);
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (CheckBigCircleDeco(m.id_)) {
					if (m.exist_) {
						m.DrawFront(g);
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 3) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			g.SetOrigin(mx, my);
			g.ClearClip();
		}

		/// <summary>
		/// Same passes as DrawOkashiKyoukaPoint. The x origin is fixed at 576-567, which is 9, and
		/// only the vertical position follows offY.
		/// </summary>
		public void DrawOkashiShelfInfo(Graphics g, int offY) {
			int mx = g.GetOriginX();
			int my = g.GetOriginY();

			g.SetOrigin((float)(576-567), 22 + offY);
			g.SetClip(15, 109, 92, 62);

			bool decoFlag = false;
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 21 || ((Material)haveMaterial_.ElementAt(i)).id_ == 49 || ((Material)haveMaterial_.ElementAt(i)).id_ == 35 || ((Material)haveMaterial_.ElementAt(i)).id_ == 44 || ((Material)haveMaterial_.ElementAt(i)).id_ == 51) {
					decoFlag = true;
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 2) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			if (decoFlag) {
				int[][] depthWork = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					depthWork[i][0] = i;
					depthWork[i][1] = m.id_;
				}
				for (int k = 2; k < haveMaterial_.Size() - 1; k++) {
					for (int j = k + 1; j < haveMaterial_.Size(); j++) {
						if (CheckBigCircleDeco(depthWork[k][1]) == false && CheckBigCircleDeco(depthWork[j][1]) == true) {
							int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							work[0][0] = depthWork[k][0];
							work[0][1] = depthWork[k][1];
							depthWork[k][0] = depthWork[j][0];
							depthWork[k][1] = depthWork[j][1];
							depthWork[j][0] = work[0][0];
							depthWork[j][1] = work[0][1];
						} else {
							if (depthWork[k][0] > depthWork[j][0]) {
								int[][] work = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								work[0][0] = depthWork[k][0];
								work[0][1] = depthWork[k][1];
								depthWork[k][0] = depthWork[j][0];
								depthWork[k][1] = depthWork[j][1];
								depthWork[j][0] = work[0][0];
								depthWork[j][1] = work[0][1];
							}
						}
					}
				}
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(depthWork[i][0]);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					} else {
						if (CheckBigCircleDeco(depthWork[i][1])) {
							m.Draw(g);
						}
					}
				}
			} else {
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material m = (Material)haveMaterial_.ElementAt(i);
					if (m.imgDepth_ == 1) {
						if (m.exist_) {
							m.Draw(g);
						}
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 0) {
					if (m.exist_) {
						m.Draw(g);
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (CheckBigCircleDeco(m.id_)) {
					if (m.exist_) {
						m.DrawFront(g);
					}
				}
			}
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 3) {
					if(m.exist_){
						m.Draw(g);
					}
				}
			}
			g.SetOrigin(mx, my);
			g.ClearClip();
		}

		/// <summary>
		/// Per-frame step. Stats, layout and combos all depend on the order below, because
		/// AdjustSweetsGround must see the positions m.Update just produced.
		/// </summary>
		public void Update() {
			// In debug builds, GameForm.enableSweetsUpdate_ freezes the whole update.
			if (Config.DEBUG) {
				if (GameForm.enableSweetsUpdate_) {
					return;
				}
			}

			//** 前回のお菓子から合成されたお菓子を使って合成した場合の合成不可のサイン
			if (NowComboNothing() == false) {
				// While any combo popup is alive, MakingForm is told a combo selection is not
				// allowed. The flag clears once comboPop_ empties.
				MakingForm.sweetsComboCantSelect_ = true;
			} else {
				MakingForm.sweetsComboCantSelect_ = false;
			}

			//** 高さオーバーから落下させる **//
			if (CheckOverHeight()) {      //高さオーバーならば
				// OverHeight_ counts down only while CheckOverHeight reports the stack too tall.
				OverHeight_--;
				// huttobiflag_ fires once. It gives every material a random velocity and
				// direction, copies it into defVx_/defVy_, and marks Material.huttobiNow_. Then it
				// clears itself and restarts the countdown at OVER_HEIGHT_FRAME.
				if (huttobiflag_) {
					for (int i = 0; i < haveMaterial_.Size(); i++) {
						Material.huttobiNow_ = true;
						((Material)haveMaterial_.ElementAt(i)).vx_ = AppData.Random(3) + 1;
						((Material)haveMaterial_.ElementAt(i)).vy_ = AppData.Random(2) - 3;
						((Material)haveMaterial_.ElementAt(i)).defVx_ = ((Material)haveMaterial_.ElementAt(i)).vx_;
						((Material)haveMaterial_.ElementAt(i)).defVy_ = ((Material)haveMaterial_.ElementAt(i)).vy_;
						((Material)haveMaterial_.ElementAt(i)).dir_ = AppData.Random(2);
					}

					huttobiflag_ = false;
					OverHeight_ = OVER_HEIGHT_FRAME;
				}
			}

			// Reaching 1 rather than 0 ends the fall. The counter is zeroed before ResetSweets so
			// this block cannot run again next frame.
			if (OverHeight_ == 1) {   //落下終わったらフィールドの表示
				OverHeight_ = 0;
				ResetSweets();
			}

			//** 画像が落ちたり、画像の高さが変わったりボタンが押されたときに更新する
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);    //画像の移動を計算  
				
				// ** オーブン**//
				if (m.type_ == 1) {
					// An oven material with emitEffect_ passes its sauce_ down the stack. The
					// first genre_ 4 entry below takes it unconditionally. Otherwise the search
					// skips big-circle decos, missing entries and existing imgDepth_ 2 or 3
					// entries, and the first other existing entry takes it. The oven then stops
					// existing.
					if (m.emitEffect_) {
						for (int k = i - 1; k >= 0; k--) {
							if (((Material)haveMaterial_.ElementAt(k)).genre_ == 4) {
								((Material)haveMaterial_.ElementAt(k)).sauce_ = m.sauce_;
								break;
							} else {
								if (!CheckBigCircleDeco(((Material)haveMaterial_.ElementAt(k)).id_) && ((Material)haveMaterial_.ElementAt(k)).exist_ == true) {
									if (((Material)haveMaterial_.ElementAt(k)).imgDepth_ == 2) {
										continue;
									}else if (((Material)haveMaterial_.ElementAt(k)).imgDepth_ == 3) {
										continue;
									}else{
										((Material)haveMaterial_.ElementAt(k)).sauce_ = m.sauce_;
										break;
									}
								}
							}
						}
						((Material)haveMaterial_.ElementAt(i)).exist_ = false;
					}
				}
				
				//**食材追加時の基礎点計算  **///
				//** 追加される食材が増えたらここにソースを足す **//
				if (m.havePara_) {
					appearance_ += m.appearance_;
					taste_ += m.taste_;
					flavor_ += m.flavor_;
					int addCost = m.foodCost_;
					addCost += AppData.RoundNum(addCost);
					foodCost_ += addCost;
					m.havePara_ = false;
				}
				m.Update();                             //移動 + 画像の高さ計算  
			}
			 
			// Ground positions are recomputed after all materials have moved, so a fallen or newly
			// added material shifts the ones above it in the same frame.
			AdjustSweetsGround();       // ** 画像の高さ設定画像追加時と落ちた時に必要 **//

			// The combo check needs at least a base and one added material. It looks only at the
			// top entry while its emitEffect_ is set.
			if (haveMaterial_.Size() >= 2) {

				Material lastMaterial = (Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1);
				if (lastMaterial.emitEffect_ == true) {
					// These top ids turn culcComboAll_ off instead of running the combo search.
					if (((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).id_ == 31 || ((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).id_ == 32 || ((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).id_ == 33 || ((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).id_ == 76) {
						culcComboAll_ = false;
					}else{
						NowComboKindAll_ = GetNowComboKind(true, false, (Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1));
						int length = 0;

						// Counts combo kinds actually found, with -1 marking an empty slot.
						for (int i = 0; i < NowComboKindAll_.Length; i++) {
							if (NowComboKindAll_[i] != -1) {
								length++;
							}
						}
						// Each found combo extends MakingForm.forceEndWait_ by 30 frames; two
						// combos add 60, for example. Clearing dendouEndFrameExtend_ keeps the
						// extension from repeating on later frames.
						if (dendouEndFrameExtend_) {
							MakingForm.forceEndWait_ += length * 30 ;
							dendouEndFrameExtend_ = false;
						}
						culcComboAll_ = true;

						//レベルアップチェック
						CheckEvolve();
					}
				}
			}
		
			// Derived values are recalculated every frame from the now-settled stack.
			CalcStatus();
			CheckWayou();
			ChangeNehuda();
			CulcCalory();
			ActEffect();
			CulcColor();
			CulcTex();
			CulcFoodCost();
			CulcTemperature();
			CulcSweet();
			CulcFruit();
			CulcChocolate();
			CulcCream();

			// Walks backwards so RemoveElementAt does not skip the next popup. A popup lives for
			// 50 + id_*30 frames; id_ 2, for example, is removed once frame_ passes 110.
			for (int j = comboPop_.Size() - 1; j >= 0; j--) {
				((ComboPopup)comboPop_.ElementAt(j)).Update();
				if (((ComboPopup)comboPop_.ElementAt(j)).frame_ > 50 + ((ComboPopup)comboPop_.ElementAt(j)).id_ * 30 ) {
					comboPop_.RemoveElementAt(j);
				}
			}
		}

		public bool NowComboNothing() {
			if (comboPop_.Size() == 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the layout and recalculation without combo, stat, fall or popup handling. The flag
		/// is false here.
		/// </summary>
		public void UpdateWithoutEffect() {
			UpdateWithoutEffect(false);
		}
		//**初期の食材を画面外で配置するとき//
		public void UpdateWithoutEffect(bool firstBoot) {
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material m = (Material)haveMaterial_.ElementAt(i);    /**画像の移動を計算*/
				
				// * オーブン  **//
				if (m.type_ == 1) {
					// Simpler sauce transfer than Update: the nearest entry below that is not a
					// big-circle deco takes the sauce, with no genre, existence or depth checks.
					if (m.emitEffect_) {
						for (int k = i - 1; k >= 0; k--) {
							if (!CheckBigCircleDeco(((Material)haveMaterial_.ElementAt(k)).id_)) {
								((Material)haveMaterial_.ElementAt(k)).sauce_ = m.sauce_;
								break;
							}
						}
						((Material)haveMaterial_.ElementAt(i)).exist_ = false;
					}
				}
				
				//初回うにゅー  生クリーム  補正など  
				m.UpdateWithoutEffect();
			}
			// The later Calc/Culc calls run in a different order from Update, several take true,
			// and CulcFoodCost is not called.
			AdjustSweetsGround();
			CalcStatus();
			CheckWayou();
			ChangeNehuda();
			CulcCalory(true);
			ActEffect();
			CulcColor();
			CulcTemperature(true);
			CulcSweet(true);
			CulcTex(true);
			CulcFruit();
			CulcChocolate();
			CulcCream();
		}
		
		/// <summary>
		/// Sets groundNow_ for every material from 174 minus the stack height beneath it, so a
		/// smaller value means higher in the stack. Special ids, depths, cake sizes and the
		/// presence of ids 48 or 46 change which heights count.
		/// </summary>
		public void AdjustSweetsGround() {

			bool decoSiroFlag = false;// カラメルのデコレーションがあるかどうか
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).id_ == 48) { // 20でカラメル
					decoSiroFlag = true;
				}
			}
			bool syokuyouFlag = false;// 食用のデコレーションがあるかどうか
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).id_ == 46) { //19で食用
					syokuyouFlag = true;
				}
			}
			// antiCakeFrgFlag is the size_ of the lowest genre_ 3 material, or 0 if there is none.
			// Only the first match is kept because farstCakeChekFlag turns off after it.
			int antiCakeFrgFlag = 0;
			bool farstCakeChekFlag = true;
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if (((Material)haveMaterial_.ElementAt(i)).genre_ == 3 && farstCakeChekFlag ) {
					antiCakeFrgFlag = ((Material)haveMaterial_.ElementAt(i)).size_;
					farstCakeChekFlag = false;
				}
			}

			int decoSiroHeight = 0;
			int bigCircleDecoHeight = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				
				bool adjustDone = false;
				int decoSiroHeight2 = 0;
				Material m = (Material)haveMaterial_.ElementAt(i);

				// The base height is the sum of height_ of every entry below i. Entry 0 gets 0.
				int height = 0;
				for (int j = i; j > 0; j--) {
					height += ((Material)haveMaterial_.ElementAt(j-1)).height_;
				}
				// For each adjacent pair of genre_ 4 entries among positions 1..i, 6 is subtracted
				// so they overlap.
				for (int j = i; j > 0; j--) {
					if (((Material)haveMaterial_.ElementAt(j)).genre_ == 4 && ((Material)haveMaterial_.ElementAt(j - 1)).genre_ == 4) { //クッキー3連結対策
						height -= 6;
					}
				}
				// When the bottom entry has size_ 3 and the first cake has size 2, everything
				// above the bottom is pushed 6 higher.
				if (((Material)haveMaterial_.ElementAt(0)).size_ == 3 && antiCakeFrgFlag == 2) { //大のケーキ対策
					if (i != 0) {
						height += 6;
					}
				}

				// cakeFlag is true when no genre_ 3 entry appears at positions 1..i. Index 0 is
				// not checked.
				bool cakeFlag = true;
				for (int j = i; j > 0; j--) {
					if (((Material)haveMaterial_.ElementAt(j)).genre_ == 3) {
						cakeFlag = false;
					}
				}
				if (cakeFlag && m.genre_ == 1) {
					if (m.imgDepth_ == 0 || m.imgDepth_ == 3) {
						height -= 5;
					}
				}

				// 食用デコ
				if (m.id_ == 38 || m.id_ == 82) {
					for (int j = i; j > 0; j--) {
						if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) { // ケーキは下げない
							height -= ((Material)haveMaterial_.ElementAt(j)).height_;
						}
					}
					m.groundNow_ = (174 - height);
					adjustDone = true;
				} else if (CheckBigCircleDeco(m.id_)) {
					// Cake size 2 or no cake removes non-cookie heights; other cake sizes remove
					// non-cake heights. bigCircleDecoHeight then stacks successive decos, so a
					// second deco sits higher by the first one's height_.
					if (antiCakeFrgFlag == 2 || antiCakeFrgFlag == 0) {
						for (int j = i; j > 0; j--) {
							if (((Material)haveMaterial_.ElementAt(j)).genre_ != 4) { // クッキーは下げない
								height -= ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}
					} else {
						for (int j = i; j > 0; j--) {
							if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) { // ケーキは下げない
								height -= ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}
					}
					m.groundNow_ = (174 - height) - bigCircleDecoHeight;
					bigCircleDecoHeight += m.height_;
					adjustDone = true;
				} else if (CheckFallToMain(m.id_)) {
					bool cakeFlag2 = false;
					int cakePosition = 0;
					int hoho = 0;
					// Whether or not a cake is found, hoho ends as the summed height_ of non-cake
					// entries at positions 1..i that are not CheckFallToMain. Adding it lowers
					// this material by that much.
					for (int j = i; j > 0; j--) {
						if (!CheckFallToMain(((Material)haveMaterial_.ElementAt(j)).id_)) {
							if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) { // ケーキは下げない
								hoho += ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}

						if (((Material)haveMaterial_.ElementAt(j)).genre_ == 3) {
							cakeFlag2 = true;
							cakePosition = j;
							for (int k = cakePosition - 1; k > 0; k--) {
								if (CheckFallToMain(((Material)haveMaterial_.ElementAt(k)).id_)) {
									continue;
								} else {
									if (((Material)haveMaterial_.ElementAt(k)).genre_ != 3) { // ケーキは下げない
										hoho += ((Material)haveMaterial_.ElementAt(k)).height_;
									}
								}
							}
							break;
						}
					}
					m.groundNow_ = (174 - height) + hoho;
					adjustDone = true;
				} else if (m.id_ == 36 || m.id_ == 73) {  //星型、SSチョコ
					bool gg = false;
					for (int j = i; j > 0; j--) {
						if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) {
							if (!gg) {
								height -= ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}
					}
					m.groundNow_ = 174 - height;
					adjustDone = true;
				} else if (m.imgDepth_ == 0 || m.imgDepth_ == 3) {
					bool cakeFlag2 = false;
					int cakePosition = 0;
					int hoho = 0;
					// Same pattern keyed on depth: hoho collects non-cake entries at positions
					// 1..i whose imgDepth_ is neither 0 nor 3.
					for (int j = i; j > 0; j--) {
						if (!(((Material)haveMaterial_.ElementAt(j)).imgDepth_ == 0 || ((Material)haveMaterial_.ElementAt(j)).imgDepth_ == 3)) {
							if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) { // ケーキは下げない
								hoho += ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}

						if (((Material)haveMaterial_.ElementAt(j)).genre_ == 3) {
							cakeFlag2 = true;
							cakePosition = j;
							for (int k = cakePosition - 1; k > 0; k--) {
								if (((Material)haveMaterial_.ElementAt(k)).imgDepth_ == 0 || ((Material)haveMaterial_.ElementAt(k)).imgDepth_ == 3) {
									continue;
								} else {
									if (((Material)haveMaterial_.ElementAt(k)).genre_ != 3) { // ケーキは下げない
										hoho += ((Material)haveMaterial_.ElementAt(k)).height_;
									}
								}
							}
							break;
						}
					}
					m.groundNow_ = (174 - height) + hoho;
					adjustDone = true;
				} else if (m.imgDepth_==1) {
					bool cakeFlag2 = false;
					int cakePosition = 0;
					int hoho = 0;
					// hoho collects non-cake entries at positions 1..i whose imgDepth_ is not 1.
					for (int j = i; j > 0; j--) {
						if (((Material)haveMaterial_.ElementAt(j)).imgDepth_ != 1) {
							if (((Material)haveMaterial_.ElementAt(j)).genre_ != 3) { // ケーキは下げない
								hoho += ((Material)haveMaterial_.ElementAt(j)).height_;
							}
						}
						if (((Material)haveMaterial_.ElementAt(j)).genre_ == 3) {
							cakeFlag2 = true;
							cakePosition = j;
							for (int k = cakePosition - 1; k > 0; k--) {
								if (((Material)haveMaterial_.ElementAt(k)).imgDepth_ == 1) {
									continue;
								} else {
									if (((Material)haveMaterial_.ElementAt(k)).genre_ != 3) { // ケーキは下げない
										hoho += ((Material)haveMaterial_.ElementAt(k)).height_;
									}
								}
							}
							break;
						}
					}
					m.groundNow_ = (174 - height) + hoho;
					adjustDone = true;
				} else if (m.imgDepth_ == 2) {
					// The loop runs downward, so the lowest cake at positions 1..i decides the
					// value. With no such cake, groundNow_ keeps its previous value, since
					// adjustDone still blocks the fallback.
					for (int j = i; j > 0; j--) {
						if (((Material)haveMaterial_.ElementAt(j)).genre_ == 3) {
							m.groundNow_ = 174 - ((Material)haveMaterial_.ElementAt(j)).height_ - 16; // まわりを囲むためにあげる
							if (((Material)haveMaterial_.ElementAt(j)).id_ == 48) { // 20でカラメル
								m.groundNow_ = 170;
							} 
							if (((Material)haveMaterial_.ElementAt(j)).id_ == 46) { //19で食用
								m.groundNow_ =145;
							}
						}
					}
					adjustDone = true;
				} else {
					// Only this branch leaves adjustDone false, so these size offsets reach
					// groundNow_ through the fallback at the end.
					if (m.size_ == 1) {
						height += 35;
					}
					if (m.size_ == 2) {
						height += 30;
					}
					if (m.size_ == 3) {
						height -= 35;
					}
				}
				// This correction changes height only. It affects groundNow_ only when the
				// fallback below runs.
				for (int j = i; j > 0; j--) {
					if (((Material)haveMaterial_.ElementAt(j)).genre_ == 1 && ((Material)haveMaterial_.ElementAt(j)).size_ != 3 && ((Material)haveMaterial_.ElementAt(j - 1)).size_ == 3) { //また補正
							height -= 6;
					}
				}
				// When id 48 is present, every material counts as adjusted, so the fallback never
				// runs. Small genre_ 1 middle-layer items rise by 2, genre_ 1 back-layer items
				// rise by 40, and big-circle decos restack from 175.
				if (decoSiroFlag) {
					if (m.imgDepth_ == 1 && m.genre_ == 1 && m.size_ == 1) {
						decoSiroHeight = 1;
						m.groundNow_ -= 2 * decoSiroHeight;
					} else if (m.imgDepth_ == 2 && m.genre_ == 1) {
						m.groundNow_ -= 40;
					}
					for (int j = i; j > 0; j--) {
						if (CheckBigCircleDeco(((Material)haveMaterial_.ElementAt(j)).id_)) {
							decoSiroHeight2 += ((Material)haveMaterial_.ElementAt(j)).height_;
						}
					}
					if(CheckBigCircleDeco(m.id_)) {
						m.groundNow_ = ((175) - decoSiroHeight2);
					}
					adjustDone = true;
				}
				// When id 46 is present, small genre_ 1 middle-layer items drop by 2 instead, and
				// big-circle decos restack from 148. decoSiroHeight2 is reset first so heights
				// from the id 48 block are not counted twice.
				if (syokuyouFlag) {
					if (m.imgDepth_ == 1 && m.genre_ == 1 && m.size_ == 1) {
						decoSiroHeight = 1;
						m.groundNow_ += 2 * decoSiroHeight;
					} else if (m.imgDepth_ == 2 && m.genre_ == 1) {
						m.groundNow_ -= 40;
					}
					decoSiroHeight2 = 0;
					for (int j = i; j > 0; j--) {
						if (CheckBigCircleDeco(((Material)haveMaterial_.ElementAt(j)).id_)) {
							decoSiroHeight2 += ((Material)haveMaterial_.ElementAt(j)).height_;
						}
					}
					if(CheckBigCircleDeco(m.id_)) {
						m.groundNow_ = ((148 ) - decoSiroHeight2);
					}
					adjustDone = true;
				}

				// Fallback for materials no branch placed: the plain base line minus the adjusted
				// height.
				if (adjustDone == false) {
					m.groundNow_ = (174 - height);
				}
			}
		}
		
		public void AdjuctGroundOffY() {
			
		}
		
		/// <summary>
		/// Copies the template at GameForm.materialAll_[id] into a fresh Material, so the template
		/// itself is not altered. It then starts the copy at y_ 79 with no vertical speed and
		/// appends it as the new top. havePara_ makes the next Update add its stats.
		/// </summary>
		public void AddMaterial(int id) {    //上から載せる  
			Material m = new Material();
			((Material)GameForm.materialAll_.ElementAt(id)).CopyMaterial(m);
			m.y_ =79;
			m.vy_ = 0;
			m.havePara_ = true;
			haveMaterial_.AddElement(m);
		}

		public void AddMaterial(int id, int addAppearance, int addTaste) {    //上から載せる  
			Material m = new Material();
			((Material)GameForm.materialAll_.ElementAt(id)).CopyMaterial(m);
			m.y_ = 79;
			m.vy_ = 0;
			m.havePara_ = true;
			haveMaterial_.AddElement(m);
		}
	}
}
