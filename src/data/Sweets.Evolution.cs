/*
 * Decides whether the recipe held in haveMaterial_ lets its main material evolve into another one,
 * and derives from the materials and stored counters a sweet's calorie limit and overflow band,
 * resale points, friend-item price and upgrade multipliers. Evolution is table driven:
 * GetEvolvedPattern fills the shared evoPat_ array with a required main id in slot 0 and up to
 * four required categories, and GetCategoryFrom maps a material id to one of those categories. The
 * two CheckFulfill methods copy a pattern into checkMate and clear each slot the materials
 * satisfy. CheckEvolveNoAffect runs the NoAffect check over a fixed list of candidate ids gated by
 * form.GameForm.flag_list and stores the last match in evolved_id. Throughout, index 0 of
 * haveMaterial_ is read as the dish and the first genre 3 material as the main one.
 */
using UnityEngine;
namespace data
{
	public partial class Sweets
	{
        //////////////////////////////////
        // 影響を与えない進化チェック
        public bool CheckEvolveNoAffect(data.Material material)
        {
            // Modes 1 and 2 of form.MakingForm never allow evolution here, and because these
            // returns come before the reset below, evolved_id keeps whatever value an earlier call
            // left in it.
            if (form.MakingForm.GetNowMode() == 1)
            {
                return false;
            }
            if (form.MakingForm.GetNowMode() == 2)
            {
                return false;
            }

            // evolved_id is reset before any candidate is tried, so a stale id from an earlier
            // call cannot survive a call in which nothing matches.
            bool flag = false;
            evolved_id = -1;
            int judge = -1;

            // With three or fewer materials none of the candidates is tried, so the method returns
            // false and evolved_id stays -1; e.g. a recipe of just a dish and a main material can
            // never evolve here.
            if (haveMaterial_.Size() > 2)
            {
                // need_material is cleared here, but at the 50 and 47 candidates it is reassigned
                // to the array GetEvolvedPattern returns, so after this block it no longer holds
                // these -1 values.
                need_material[0] = -1;
                need_material[1] = -1;
                need_material[2] = -1;
                need_material[3] = -1;
                need_material[4] = -1;
                // Candidates are tried in this fixed order and every match overwrites evolved_id,
                // so when several patterns are fulfilled the last one in the list wins; e.g. if
                // both 34 and 1 match, evolved_id ends as 1. Each candidate is also gated by its
                // own flag_list entry, indices 22 through 45 in list order.
                judge = 34;
                // GetEvolvedPattern refills and returns the shared evoPat_, and the check copies
                // it into checkMate before the next pattern is built, so reusing one array for
                // every candidate does not mix patterns.
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[22])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 6;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[23])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 44;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[24])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 21;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[25])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 50;
                // From here on need_material and evoPat_ refer to the same array, so every later
                // GetEvolvedPattern call also changes what need_material holds.
                need_material = GetEvolvedPattern(judge);
                if (CheckFulfillEvoledNoAffect(need_material, material) && form.GameForm.flag_list[26])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 47;
                need_material = GetEvolvedPattern(judge);
                if (CheckFulfillEvoledNoAffect(need_material, material) && form.GameForm.flag_list[27])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 30;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[28])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 46;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[29])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 5;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[30])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 42;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[31])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 39;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[32])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 41;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[33])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 43;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[34])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 52;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[35])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 29;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[36])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 35;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[37])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 45;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[38])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 51;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[39])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 48;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[40])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 49;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[41])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 54;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[42])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 53;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[43])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 1;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[44])
                {
                    evolved_id = judge;
                    flag = true;
                }
                judge = 40;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(judge), material) && form.GameForm.flag_list[45])
                {
                    evolved_id = judge;
                    flag = true;
                }
            }
			// A match is vetoed when the target entry of materialAll_, found by using evolved_id
			// as an index, has size_ 3 while the dish at index 0 does not. evolved_id keeps the
			// vetoed id, so it can be non -1 while the method returns false.
			if(evolved_id != -1 
            &&  ((data.Material)form.GameForm.materialAll_.ElementAt(this.evolved_id)).size_ == 3 
			&& ((data.Material)this.haveMaterial_.ElementAt(0)).size_ != 3){
				flag = false;
			}
            if (flag)
            {
                return true;
            }
            return false;
        }


        /////////////////////////////////////
        // 進化チェック
        public int[] GetEvolvedPattern(int id)
        {
            // Slot 0 holds the id the main material must have and slots 1 to 4 the categories the
            // other materials must cover, with -1 for an unused slot; e.g. 21 needs main id 6 plus
            // three CHOCO materials. Several targets require another target as their main, giving
            // chains such as 54 to 53 to 47, or 54 to 5 to 52.
            switch (id)
            {
                case 34:
                    evoPat_[0] = 0;
                    evoPat_[1] = CATEGORY_STRAWBERRY;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 6:
                    evoPat_[0] = 0;
                    evoPat_[1] = CATEGORY_CHOCO;
                    evoPat_[2] = CATEGORY_CHOCO;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 21:
                    evoPat_[0] = 6;
                    evoPat_[1] = CATEGORY_CHOCO;
                    evoPat_[2] = CATEGORY_CHOCO;
                    evoPat_[3] = CATEGORY_CHOCO;
                    evoPat_[4] = -1;
                    break;
                case 48:
                    evoPat_[0] = 46;
                    evoPat_[1] = CATEGORY_CASTARD;
                    evoPat_[2] = CATEGORY_KONPEITOU;
                    evoPat_[3] = CATEGORY_CREAM;
                    evoPat_[4] = CATEGORY_CREAM;
                    break;
                case 49:
                    evoPat_[0] = 41;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = CATEGORY_WATER;
                    evoPat_[4] = -1;
                    break;
                case 54:
                    evoPat_[0] = 0;
                    evoPat_[1] = CATEGORY_CASTARD;
                    evoPat_[2] = CATEGORY_WATER;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 5:
                    evoPat_[0] = 54;
                    evoPat_[1] = CATEGORY_CASTARD;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 47:
                    evoPat_[0] = 53;
                    evoPat_[1] = CATEGORY_CHOCO;
                    evoPat_[2] = CATEGORY_CHOCO;
                    evoPat_[3] = CATEGORY_CREAM;
                    evoPat_[4] = -1;
                    break;
                case 53:
                    evoPat_[0] = 54;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 35:
                    evoPat_[0] = 29;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = CATEGORY_WATER;
                    evoPat_[4] = CATEGORY_CASTARD;
                    break;
                case 29:
                    evoPat_[0] = 0;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_WATER;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 46:
                    evoPat_[0] = 44;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = CATEGORY_CREAM;
                    evoPat_[4] = CATEGORY_OTHER_FRUITS;
                    break;
                case 44:
                    evoPat_[0] = 49;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = CATEGORY_CASTARD;
                    evoPat_[4] = -1;
                    break;
                case 52:
                    evoPat_[0] = 5;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CASTARD;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 45:
                    evoPat_[0] = 21;
                    evoPat_[1] = CATEGORY_CHOCO;
                    evoPat_[2] = CATEGORY_CHOCO;
                    evoPat_[3] = CATEGORY_CHOCO;
                    evoPat_[4] = CATEGORY_CASTARD;
                    break;
                case 50:
                    evoPat_[0] = 1;
                    evoPat_[1] = CATEGORY_STRAWBERRY;
                    evoPat_[2] = CATEGORY_WATER;
                    evoPat_[3] = CATEGORY_WATER;
                    evoPat_[4] = -1;
                    break;
                case 1:
                    evoPat_[0] = 2;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 30:
                    evoPat_[0] = 2;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CASTARD;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 43:
                    evoPat_[0] = 2;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_OTHER_FRUITS;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 41:
                    evoPat_[0] = 2;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_WATER;
                    evoPat_[3] = -1;
                    evoPat_[4] = -1;
                    break;
                case 40:
                    evoPat_[0] = 43;
                    evoPat_[1] = CATEGORY_CHOCO;
                    evoPat_[2] = CATEGORY_CHOCO;
                    evoPat_[3] = CATEGORY_CREAM;
                    evoPat_[4] = -1;
                    break;
                case 51:
                    evoPat_[0] = 1;
                    evoPat_[1] = CATEGORY_STRAWBERRY;
                    evoPat_[2] = CATEGORY_OTHER_FRUITS;
                    evoPat_[3] = CATEGORY_OTHER_FRUITS;
                    evoPat_[4] = CATEGORY_CREAM;
                    break;
                case 42:
                    evoPat_[0] = 30;
                    evoPat_[1] = CATEGORY_CREAM;
                    evoPat_[2] = CATEGORY_CREAM;
                    evoPat_[3] = CATEGORY_CREAM;
                    evoPat_[4] = CATEGORY_CASTARD;
                    break;
                case 39:
                    evoPat_[0] = 42;
                    evoPat_[1] = CATEGORY_POTETO_1;
                    evoPat_[2] = CATEGORY_POTETO_2;
                    evoPat_[3] = CATEGORY_POTETO_3;
                    evoPat_[4] = CATEGORY_CASTARD;
                    break;
            }
            // The same evoPat_ instance is returned on every call and overwritten by the next one;
            // an id without a case returns whatever the previous call left in it.
            return evoPat_;
        }


        /// <summary>
        /// IDからそのIDに対応するカテゴリーを返す
        /// </summary>
        /// <returns>対象IDのカテゴリー</returns>
        /// <param name="id">対象ID</param>
        public int GetCategoryFrom(int id)
        {
            // Unlisted ids, including -1, map to -1. Since the checks mark satisfied slots with
            // -1, a material without a category can only ever match slots that are already
            // cleared.
            int return_val = -1;
            if (id == 9 || id == 59 || id == 16 || id == 4)
            {
                return_val = CATEGORY_STRAWBERRY;
            }
            else if (id == 37 || id == 17 || id == 79 || id == 73 || id == 10 || id == 98 || id == 107)
            {
                return_val = CATEGORY_CREAM;
            }
            else if (id == 36 || id == 86 || id == 24 || id == 92 || id == 11 || id == 82 || id == 67 || id == 66
            || id == 93 || id == 94 || id == 95 || id == 102 || id == 104 || id == 105 || id == 110
            || id == 108){
                return_val = CATEGORY_CHOCO;
            }
            else if (id == 70 || id == 78 || id == 75 || id == 72 || id == 97 || id == 101)
            {
                return_val = CATEGORY_CASTARD;
            }
            else if (id == 64)
            {
                // 64, 65 and 80 are the only ids mapped to the three POTETO categories, so pattern
                // 39, which asks for all three, needs each of those ids among the recipe's
                // materials.
                return_val = CATEGORY_POTETO_1;
            }
            else if (id == 65)
            {
                return_val = CATEGORY_POTETO_2;
            }
            else if (id == 80)
            {
                return_val = CATEGORY_POTETO_3;
            }
            else if (id == 33 || id == 31 || id == 76 || id == 32 || id == 106) 
            {
                return_val = CATEGORY_WATER;
            }
            else if (id == 14 || id == 100)
            {
                return_val = CATEGORY_KONPEITOU;
            }
            else if (id == 62 || id == 60 || id == 88 || id == 58 || id == 87 || id == 81 || id == 57 || id == 61
             || id == 63 || id == 68 || id == 103
		      || id == 111 || id == 112 || id == 113)
            {
                return_val = CATEGORY_OTHER_FRUITS;
            }
            return return_val;
        }


        /// <summary>
        /// チェック用配列
        /// 具体的にはfalseを見つけたら、それがTrueになっていない限り「条件を満たしていない」とする。
        /// </summary>
        /// <returns><c>true</c>, if fulfill evoled was checked#3, <c>false</c> otherwise.</returns>
        /// <param name="check">Check.</param>
        public bool CheckFulfillEvoled(int[] check)
        {
			// Copying the pattern first keeps evoPat_ intact while checkMate slots are cleared
			// below.
			for(int i=0; i<5; i++){
				checkMate[i] = check[i];
			}
			// The loop starts at 1, so the dish at index 0 never satisfies any slot.
			for(int i=1; i<this.haveMaterial_.Size(); ++i) {
				data.Material material = (data.Material)this.haveMaterial_.ElementAt(i);
                // Only materials with emitEffect_ contribute their id; the others keep mate at -1
                // and can fill neither the main slot nor a category slot.
                int mate = -1;

				if(material.emitEffect_)
				{
					mate = material.id_;
				}
				// A genre 2 material in the second position is skipped outright, which lets the
				// genre 3 main sit at index 2 instead.
				if(i==1 && material.genre_==2){
					continue;
				}

				// start is recomputed on every pass and is 1 only when index 2 holds the genre 3
				// main, which stops that main from also filling a category slot; index 1 can never
				// fill one because the window begins at index 2.
				int start = 0;
				if(i==1 && material.genre_==3)
				{
					if(checkMate[0] == mate)
					{
						checkMate[0] = -1;
					}
				}
				else if(i==2 && material.genre_==3)
				{
					if(checkMate[0] == mate)
					{
						checkMate[0] = -1;
					}
					start = 1;
				}

				//************判定部分**************
				if(((data.Material)this.haveMaterial_.ElementAt(i)).genre_ != 2 && ((data.Material)this.haveMaterial_.ElementAt(i)).exist_ ||
					((data.Material)this.haveMaterial_.ElementAt(i)).genre_ == 2 && !((data.Material)this.haveMaterial_.ElementAt(i)).CheckNothingColor())
				{
					if(i >= 2+start)
					{
						// After the first slot whose category matches, mate becomes -1 and its
						// category -1, so one material clears at most one slot even when a pattern
						// repeats a category; e.g. pattern 1 needs two distinct CREAM materials.
						for(int ii=1; ii<checkMate.Length; ++ii)
						{
							if(checkMate[ii] == GetCategoryFrom(mate))
							{
								checkMate[ii] = -1;
								mate = -1;
							}
						}
					}
				}
			}
			//全部が終わっていればTRUE
			bool return_val =  true;
			// True only when slot 0 and every category slot were cleared; e.g. for pattern 6 the
			// recipe needs an emitting genre 3 main with id 0 at index 1 or 2 plus two emitting
			// CHOCO materials after it.
			for(int i=0; i<checkMate.Length; ++i)
			{
				if(checkMate[i] != -1)
				{
					return_val = false;
				}
			}
			return return_val;
        }

		/// <summary>
		/// Uses the same clearing rules as CheckFulfillEvoled, but also matches the given material
		/// against the category slots as if it were in the recipe, without adding it to
		/// haveMaterial_. It never compares that material with slot 0, so it cannot stand in for
		/// the main.
		/// </summary>
		public bool CheckFulfillEvoledNoAffect(int[] check, Material material)
		{
			for(int i=0; i<5; i++){
				checkMate[i] = check[i];
			}
			// mate takes the candidate's id whether or not its emitEffect_ is set, unlike
			// mate_return below for the recipe's own materials.
			int mate = material.id_;

			for(int i=1; i<this.haveMaterial_.Size(); ++i) {
				// As in CheckFulfillEvoled, a recipe material contributes its id only when
				// emitEffect_ is set.
				int mate_return = -1;
				if(((data.Material)this.haveMaterial_.ElementAt(i)).emitEffect_)
				{
					mate_return = ((data.Material)this.haveMaterial_.ElementAt(i)).id_;
				}

				data.Material mament = (data.Material)this.haveMaterial_.ElementAt(i);

				if(i==1 && mament.genre_==2){
					continue;
				}
				int start = 0;
				if(i==1 && mament.genre_==3)
				{
					if(checkMate[0] == mate_return)
					{
						checkMate[0] = -1;
					}
				}
				else if(i==2 && mament.genre_==3)
				{
					if(checkMate[0] == mate_return)
					{
						checkMate[0] = -1;
					}
					start = 1;
				}



				// Same presence test and category window as in CheckFulfillEvoled, applied to the
				// recipe material at index i.
				if(((data.Material)this.haveMaterial_.ElementAt(i)).genre_ != 2 && ((data.Material)this.haveMaterial_.ElementAt(i)).exist_ ||
					((data.Material)this.haveMaterial_.ElementAt(i)).genre_ == 2 && !((data.Material)this.haveMaterial_.ElementAt(i)).CheckNothingColor())
				{
					if(i >= 2+start)
					{
						for(int ii=1; ii<checkMate.Length; ++ii)
						{
							if(checkMate[ii] == GetCategoryFrom(mate_return))
							{
								checkMate[ii] = -1;
								mate_return = -1;
							}
						}
					}
				}
				//大分類未使用を考慮
				for(int ii=1; ii<checkMate.Length; ++ii)
				{
					if(checkMate[ii] == GetCategoryFrom(mate))
					{
						checkMate[ii] = -1;
						mate = -1;
					}
				}
			}
			//全部が終わっていればTRUE
			bool return_val =  true;
			// True only when every slot including slot 0 was cleared; since the candidate never
			// touches slot 0, the recipe must already hold the required main, emitting and of
			// genre 3, at index 1 or 2.
			for(int i=0; i<checkMate.Length; ++i)
			{
				if(checkMate[i] != -1)
				{
					return_val = false;
				}
			}
			return return_val;
		}

        /// <summary>
        /// Returns the shared evoParam array holding three equal bonus values for evolving into id;
        /// ids without a case, and modes 1 and 2, give zeros.
        /// </summary>
        public int[] GetEvolutedParam(int id)
        {
			// Zeroing first matters because the array is reused: without it an unlisted id would
			// return the previous call's values.
			for(int j=0; j<3; j++){
				evoParam[j] = 0;
			}

			if(form.MakingForm.GetNowMode() == 1)
			{
				return evoParam;
			}
			if(form.MakingForm.GetNowMode() == 2)
			{
				return evoParam;
			}
			switch (id)
            {
                case 34:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 21:
                    evoParam[0] = 120;
                    evoParam[1] = 120;
                    evoParam[2] = 120;
                    break;
                case 6:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 30:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 42:
                    evoParam[0] = 140;
                    evoParam[1] = 140;
                    evoParam[2] = 140;
                    break;
                case 39:
                    evoParam[0] = 200;
                    evoParam[1] = 200;
                    evoParam[2] = 200;
                    break;
                case 48:
                    evoParam[0] = 160;
                    evoParam[1] = 160;
                    evoParam[2] = 160;
                    break;
                case 49:
                    evoParam[0] = 100;
                    evoParam[1] = 100;
                    evoParam[2] = 100;
                    break;
                case 54:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 5:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 47:
                    evoParam[0] = 140;
                    evoParam[1] = 140;
                    evoParam[2] = 140;
                    break;
                case 53:
                    evoParam[0] = 40;
                    evoParam[1] = 40;
                    evoParam[2] = 40;
                    break;
                case 35:
                    evoParam[0] = 120;
                    evoParam[1] = 120;
                    evoParam[2] = 120;
                    break;
                case 29:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 46:
                    evoParam[0] = 120;
                    evoParam[1] = 120;
                    evoParam[2] = 120;
                    break;
                case 44:
                    evoParam[0] = 120;
                    evoParam[1] = 120;
                    evoParam[2] = 120;
                    break;
                case 52:
                    evoParam[0] = 40;
                    evoParam[1] = 40;
                    evoParam[2] = 40;
                    break;
                case 45:
                    evoParam[0] = 160;
                    evoParam[1] = 160;
                    evoParam[2] = 160;
                    break;
                case 50:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 1:
                    evoParam[0] = 20;
                    evoParam[1] = 20;
                    evoParam[2] = 20;
                    break;
                case 43:
                    evoParam[0] = 40;
                    evoParam[1] = 40;
                    evoParam[2] = 40;
                    break;
                case 41:
                    evoParam[0] = 40;
                    evoParam[1] = 40;
                    evoParam[2] = 40;
                    break;
                case 40:
                    evoParam[0] = 40;
                    evoParam[1] = 40;
                    evoParam[2] = 40;
                    break;
                case 51:
                    evoParam[0] = 140;
                    evoParam[1] = 140;
                    evoParam[2] = 140;
                    break;

            }
			// The factor comes from GetProductionBoostParam applied to save_.ints[38], and each
			// product is cast back to int, which truncates toward zero; e.g. id 53 gives 40 and a
			// factor of 1.5 makes each value 60.
			double magun = form.GameForm.GetProductionBoostParam(main.AppData.GetInstance().save_.ints[38]);

            evoParam[0] = (int)(evoParam[0]*magun);
            evoParam[1] = (int)(evoParam[1]*magun);
            evoParam[2] = (int)(evoParam[2]*magun);


			return evoParam;
		}

        /// <summary>
        /// お菓子のカロリーの上限
        /// </summary>
        /// <returns>上限カロリー</returns>
        public int GetCaloryLimit()
        {
            // Without a second material there is nothing to read a limit from, so 0 is returned.
            if (this.haveMaterial_.Size() < 2)
            {
                return 0;
            }

            int return_val = 0;

            //２個目がジャンルコントロールでなければ
            if (((data.Material)this.haveMaterial_.ElementAt(1)).genre_ != 3)
            {
                //3つあれば3つめ
                if (this.haveMaterial_.Size() >= 3)
                {
                    // When index 1 is not genre 3 the limit is read from index 2 whatever its
                    // genre; e.g. dish, a genre 2 item, then the main gives the main's
                    // caloryLimit_.
                    return_val = ((data.Material)this.haveMaterial_.ElementAt(2)).caloryLimit_;
                }
                else
                {
                    return_val = 0;
                }

            }
            else
            {//２。ジャンルコントロールの場合は当然２個目 
                return_val = ((data.Material)this.haveMaterial_.ElementAt(1)).caloryLimit_;
            }

            return return_val;
        }

        /// <summary>
        /// はみ出したカロリーの量
        /// </summary>
        /// <returns>はみ出したカロリーの量</returns>
        public int GetOverCaloryAmount()
        {
            int return_val = 0;

            // Clamped at zero; e.g. calory_ 900 against a limit of 600 gives 300, while calory_
            // 500 gives 0. A recipe with fewer than two materials has limit 0, so its whole
            // calory_ counts as overflow.
            return_val = calory_ - GetCaloryLimit();
            if(return_val<0)
            {
                return_val = 0;
            }

            return return_val;
        }

        //メイン材料ID取得
        public int GetMainMaterialId()
        {
            // Returns the id of the first genre 3 material, or -1 when none exists; the dish at
            // index 0 is included in the scan.
            for (int i = 0; i < this.haveMaterial_.Size(); ++i)
            {
                data.Material mament = (data.Material)this.haveMaterial_.ElementAt(i);
                if (mament.genre_ == 3)
                {
                    return mament.id_;
                }
            }
			return -1;
        }

        //土台取得
        public int GetDishMaterialId()
        {
            // Expects at least one material, since index 0 is read without a size check.
            return ((data.Material)haveMaterial_.ElementAt(0)).id_;
        }

		public void DrawMiniIcon(kairo.unity.ui.Graphics g, int x, int y, bool dishOnly){
			// The main id passed on is -1 when the recipe has no genre 3 material.
			main.AppData.DrawOkashiMiniIcon (g, x, y, this.GetMainMaterialId (),this.GetDishMaterialId(), dishOnly);
        }

		public void DrawMiniIcon(kairo.unity.ui.Graphics g, int x,  int y){
			DrawMiniIcon (g, x, y, false);
        }
        
        //新商品判定
        public bool CheckNewSweets()
        {
            // month_ela values below 3 count as new, so 0, 1 and 2 give true.
            if (month_ela < 3)
            {
                return true;
            }
            return false;
        }


        //カロリー
        public int CulcLevel1Calory()
        {
            // Sums GetOkashiCalory over every material including the dish; the total is only
            // returned, not stored in calory_, which GetOverCaloryAmount reads.
            int calory = 0;

            //加算していく
            for (int i = 0; i < this.haveMaterial_.Size(); ++i)
            {
                data.Material mament = (data.Material)this.haveMaterial_.ElementAt(i);
                calory += data.Material.GetOkashiCalory(mament.id_);
            }


            return calory;
        }
		//演出対象の材料の数
		public int GetEmittedMaterialAmount()
		{
			// Counts materials with emitEffect_, the same flag the evolution checks require before
			// a recipe material's id is considered.
			int emit_material_amount = 0;
			//加算していく
			for (int i = 0; i < this.haveMaterial_.Size(); ++i)
			{
				if(((data.Material)this.haveMaterial_.ElementAt(i)).emitEffect_) {
					emit_material_amount = emit_material_amount + 1;
				}
			}
			return emit_material_amount;
		}
        /// <summary>
        /// カロリーオーバー量を計算し、0～5を定める
        /// </summary>
        public void SetCaloryOverAmount()
        {
            // Bands use strict greater-than, so an overflow of exactly 800 gives 4, exactly 200
            // gives 1, 450 gives 3 and 0 gives 0. Each branch calls GetOverCaloryAmount again, so
            // the limit is recomputed per comparison.
            if (GetOverCaloryAmount() > 800)
            {
                //かなり量
                calory_over_amount = 5;
            }
            else if (GetOverCaloryAmount() > 600)
            {
                //かなり大
                calory_over_amount = 4;
            }
            else if (GetOverCaloryAmount() > 400)
            {
                //大
                calory_over_amount = 3;
            }
            else if (GetOverCaloryAmount() > 200)
            {
                //小小
                calory_over_amount = 2;
            }
            else if (GetOverCaloryAmount() > 0)
            {
                //小
                calory_over_amount = 1;
            }
            else
            {
                //オーバーしていない
                calory_over_amount = 0;
            }

            // calory_over follows the band: true for bands 1 to 5, false for 0.
            if (calory_over_amount == 0)
            {
                calory_over = false;
            }
            else
            {
                calory_over = true;
            }
        }

        /// <summary>
        /// 受けた回数を取得
        /// </summary>
        public int GetKyoukaAmount()
        {
            // kyoukaAmount_ is separate from the per-stat counters read by the three GetKyoukaMag
            // methods, so getting, setting or adding here leaves those multipliers unchanged.
            return kyoukaAmount_;
        }
        /// <summary>
        /// 受けた回数を設定
        /// </summary>
        public void SetKyoukaAmount(int val)
        {
            kyoukaAmount_ = val;
        }
        /// <summary>
        /// 受けた回数を増加
        /// </summary>
        public void AddKyoukaAmount(int add)
        {
            // add may be any int, so a negative value lowers the count.
            kyoukaAmount_ += add;
        }

        /// <summary>
        /// 容積:強化回数による倍率
        /// </summary>
        /// <returns>容積:強化回数による倍率</returns>
        public double GetKyoukaMagVolume()
        {
            double return_val = 0;
            // Each volume upgrade adds 3 percent linearly; e.g. 10 upgrades give 1 + 0.03 * 10 =
            // 1.3, and a count of 0 gives 1.
            return_val = 1 + 0.03 * kyoukaAmountVolume_;
            return return_val;
        }
        /// <summary>
        /// 味:強化回数による倍率
        /// </summary>
        /// <returns>味:強化回数による倍率</returns>
        public double GetKyoukaMagTaste()
        {
            // Same 3 percent per upgrade rule, using kyoukaAmountTaste_.
            double return_val = 1 + 0.03 * kyoukaAmountTaste_;
            return return_val;
        }
        /// <summary>
        /// 香り:強化回数による倍率
        /// </summary>
        /// <returns>香り:強化回数による倍率</returns>
        public double GetKyoukaMagFlavor()
        {
            // Same 3 percent per upgrade rule, using kyoukaAmountFlavor_.
            double return_val = 1 + 0.03 * kyoukaAmountFlavor_;
            return return_val;
        }
        /// <summary>
        /// 売却したときに何ポイントになるかを返す
        /// </summary>
        /// <returns>売却時のポイント</returns>
        public int GetRecyclePoint()
        {
            int return_val = 0;
            //売却点数はレシピの行数×10
            return_val = haveMaterial_.Size()*10;

            // e.g. five materials give 50 points, or 100 when the current week doubles the main
            // material; the int cast truncates the product.
            return_val = (int)(return_val * NowBonusRecyclePoint());
            return return_val;
        }

        /// <summary>
        /// 売却ボーナス中かどうかを知らせる（グラフ用）
        /// </summary>
        public bool CheckNowSellBonus()
        {
            // NowBonusRecyclePoint only ever returns 1 or 2, so this is true exactly when the
            // double bonus applies.
            if (NowBonusRecyclePoint() > 1)
            {
                return true;
            }
            return false;
            
        }
        /// <summary>
        /// 倍率を返す
        /// </summary>
        /// <returns>査定倍率</returns>
        public double NowBonusRecyclePoint()
        {
            double return_mag = 1;

            // The bonus depends on main.AppData.nowWeek_ and the shelf draw id of the main
            // material rather than its raw id. Weeks 0 through 6 each list their own draw ids, and
            // any other week or unlisted draw id keeps the factor at 1. Draw ids 9 and 15 are
            // listed for week 0 as well as for weeks 2 and 5.
            int nowweek = main.AppData.nowWeek_;
            int main_id = GetMainMaterialId();
            // With no genre 3 material main_id is -1, and that value is passed to
            // Shelf.GetShelfMaterialDrawID as is.
            int main_drawid = Shelf.GetShelfMaterialDrawID(main_id);

            if (nowweek == 1)
            {
                if (main_drawid == 19 || main_drawid == 18 || main_drawid == 4 || main_drawid == 24)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 2)
            {
                if (main_drawid == 13 || main_drawid == 12  || main_drawid == 3 || main_drawid == 11 || main_drawid == 9)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 3)
            {
                if (main_drawid == 14 || main_drawid == 16|| main_drawid == 1 || main_drawid == 22)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 4)
            {
                if (main_drawid == 8 || main_drawid == 17 || main_drawid == 0 || main_drawid == 23)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 5)
            {
                if (main_drawid == 7 || main_drawid == 15 || main_drawid == 2 || main_drawid == 10)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 6)
            {
                if (main_drawid == 20 || main_drawid == 21 || main_drawid == 5 || main_drawid == 6)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            else if (nowweek == 0)
            {
                if (main_drawid == 9 || main_drawid == 15)
                {
                    //２倍！
                    return_mag = 2;
                }
            }
            return return_mag;

        }
        //総合ランク
        /// <summary>
        /// 総合ランク
        /// </summary>
        /// <returns>総合ランク</returns>
        public int GetSougouRank()
        {
            int rank = 0;

            // The six popularity values are summed and CheckSamplingPopGrade turns the total into
            // a rank.
            int sougou_val = 0;
            sougou_val += popChild_man_;
            sougou_val += popChild_woman_;
            sougou_val += popYoung_man_;
            sougou_val += popYoung_woman_;
            sougou_val += popElder_man_;
            sougou_val += popElder_woman_;

			rank = form.MakingForm.CheckSamplingPopGrade (sougou_val);

            
            return rank;
        }
        /// <summary>
        /// フレンズアイテムの価値を求める
        /// </summary>
        /// <returns>フレンズアイテムの価値</returns>
        public int GetCulcFriendSweetsPrice()
        {
            int return_val=0;

            // The price is a rank part plus a main-material part. Ranks 0 to 11 add between 10 and
            // 200, with 10 and 11 both at 200, and any other rank adds nothing; e.g. rank 9 with
            // main id 39 gives 150 + 300 = 450.
            switch (GetSougouRank())
            {
                case 11:
                    return_val += 200;
                    break;
                case 10:
                    return_val += 200;
                    break;
                case 9:
                    return_val += 150;
                    break;
                case 8:
                    return_val += 120;
                    break;
                case 7:
                    return_val += 90;
                    break;
                case 6:
                    return_val += 80;
                    break;
                case 5:
                    return_val += 65;
                    break;
                case 4:
                    return_val += 50;
                    break;
                case 3:
                    return_val += 40;
                    break;
                case 2:
                    return_val += 30;
                    break;
                case 1:
                    return_val += 20;
                    break;
                case 0:
                    return_val += 10;
                    break;
            }
            // Main ids without a case, including -1 when no genre 3 material exists, add nothing.
            // Ids 0 and 2, which GetEvolvedPattern uses only as required mains and never as
            // targets, add the smallest amount, 20.
            switch (GetMainMaterialId())
            {
                case 0:
                    return_val+=20;
                    break;
                case 2:
                    return_val+=20;
                    break;
                case 30:
                    return_val+=40;
                    break;
                case 6:
                    return_val+=40;
                    break;
                case 34:
                    return_val+=40;
                    break;
                case 5:
                    return_val+=40;
                    break;
                case 54:
                    return_val+=40;
                    break;
                case 29:
                    return_val+=40;
                    break;
                case 50:
                    return_val+=40;
                    break;
                case 41:
                    return_val+=60;
                    break;
                case 43:
                    return_val+=60;
                    break;
                case 40:
                    return_val+=60;
                    break;
                case 52:
                    return_val+=60;
                    break;
                case 53:
                    return_val+=60;
                    break;
                case 1:
                    return_val+=60;
                    break;
                case 49:
                    return_val+=120;
                    break;
                case 44:
                    return_val+=180;
                    break;
                case 46:
                    return_val+=180;
                    break;
                case 35:
                    return_val+=180;
                    break;
                case 21:
                    return_val+=180;
                    break;
                case 47:
                    return_val+=220;
                    break;
                case 51:
                    return_val+=220;
                    break;
                case 42:
                    return_val+=220;
                    break;
                case 48:
                    return_val+=260;
                    break;
                case 45:
                    return_val+=280;
                    break;
                case 39:
                    return_val+=300;
                    break;
            }
            return return_val;
        }

        /// <summary>
        /// Reports the friendSweets_ flag; GetFriendName and GetFriendShopName below return the
        /// stored friendName_ and friendShopName_ unchanged.
        /// </summary>
        public bool CheckFriendSweets()
        {
            if(friendSweets_)
            {
                return true;
            }
            return false;
        }
        public string GetFriendName()
        {
            return friendName_;
        }
        public string GetFriendShopName()
        {
            return friendShopName_;
        }
	}
}
