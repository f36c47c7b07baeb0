/*
 * Holds one judge's position, facing, category, state and frame counter, and derives an image
 * number from category and state. Update advances the frame and then refreshes the image number,
 * so a state change shows only after the next Update.
 */
using UnityEngine;

namespace data{
	//審査員１人のデータ
	public class Judge{
		public int x_;				//x座標
		public int y_;				//y座標
		public int state_;			//状態
		public int dir_;			//向き
		public int frame_;			//現在のフレーム数
		public int id_;				//分類id
		public int sebId_;			//画像番号
		public const int ID_MAN = 0;		//男の人
		public const int ID_WOMAN = 1;		//女の人
		public const int ID_CHILD = 2;		//子ども
		public const int ID_CHIYOKO = 3;	//ちよこ
		public const int STATE_STAND = 0;	//立ち
		public const int STATE_HAPPY = 1;	//喜び
		public const int STATE_CLAP = 2;	//ほめる

		public Judge(){
			x_ = 0;
			y_ = 0;
			state_ = 0;
			dir_ = 0;
			frame_ = 0;
			id_ = 0;
		}

		//コンストラクタ
		public Judge(int x, int y, int id, int dir){
			x_ = x;
			y_ = y;
			id_ = id;
			dir_ = dir;
			state_ = 0;
			sebId_ = 0;
			frame_ = 0;
		}
		
		//更新処理
		public void Update(){
			frame_++;
			ChangeSebId ();
		}

		//画像番号を変更
		private void ChangeSebId(){
			// Only standing and, for man and woman, clapping set an image number; other category
			// and state pairs keep the previous value.
			switch(id_){
			case ID_MAN:
				if(state_ == STATE_STAND){
					sebId_ = 0;
				}
				if(state_ == STATE_CLAP){
					sebId_ = 4;
				}
				break;
			case ID_WOMAN:
				if(state_ == STATE_STAND){
					sebId_ = 1;
				}
				if(state_ == STATE_CLAP){
					sebId_ = 5;
				}
				break;
			case ID_CHILD:
				if(state_ == STATE_STAND){
					sebId_ = 2;
				}
				break;
			case ID_CHIYOKO:
				if(state_ == STATE_STAND){
					sebId_ = 3;
				}
				break;
			default:
				break;
			}
		}

		//状態変更
		public void ChangeState(int state){
			// Restarting the count makes frame_ measure time spent in the new state.
			frame_ = 0;
			state_ = state;
		}

		//状態をリセット(待機状態に)
		public void Reset(){
			// Unlike ChangeState, frame_ keeps running, and the image number waits for the next
			// Update.
			state_ = 0;
		}
	}
}
