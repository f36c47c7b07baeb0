/*
 * Part of the Sweets class that derives a sweet's stats from its ordered material list, copies and
 * saves a sweet, names it and draws its color. Each Culc method resets one field and rebuilds it
 * from haveMaterial_. The sweet, temperature and texture sums also add a MakingForm skill bonus
 * for every material after the first, unless firstBoot is true. CulcColor feeds CulcImageColor,
 * and both drawing methods read the imageColor_ value it sets. Serialize and Deserialize must keep
 * the same field order and widths; Deserialize then reruns the derivations for fields that are
 * never stored, such as the color sums and mostHeight_. SetName either builds a name from material
 * name parts picked by AppData.Random or opens a panel for the player to type one.
 */
#region Using

using System;
using java.lang;
using java.io;
using kairo.unity.ui;
using kairo.unity.util;

using system;
using main;
using form;
using data;
using panel;

#endregion

namespace data
{
    /// <summary>
    /// Sweets.
    /// 今つくっていたり、売ったりしているお菓子に関する情報です。
    /// </summary>
    public partial class Sweets
    {
        /// <summary>
        /// お菓子データの完全コピー
        /// </summary>
        public void CopySweets(Sweets target) {
            // Scalar fields are assigned one by one. wayou_, appearanceMag_, tasteMag_ and
            // useItemAmount_, which Serialize writes, are not among them, so the target keeps its
            // own values for those.
            target.name_ = name_;
            target.sweet_ = sweet_;
            target.appearance_ = appearance_;
            target.taste_ = taste_;

            target.appearanceBoost_ = appearanceBoost_;
            target.tasteBoost_ = tasteBoost_;
            target.flavorBoost_ = flavorBoost_;

            target.finalAppearance_ = finalAppearance_;
            target.finalTaste_ = finalTaste_;
            target.finalFlavor_ = finalFlavor_;

            target.defaultPrice_ = defaultPrice_;
            target.calory_ = calory_;
            target.okashi_ = okashi_;
            target.temperature_ = temperature_;
            target.imageColor_ = imageColor_;
            target.sellPrice_ = sellPrice_;

            target.okashiKind_ = okashiKind_;
            target.foodCost_ = foodCost_;

            target.flavor_ = flavor_;
            target.tex_ = tex_;

            target.recipeAvailable_ = recipeAvailable_;
            target.colorR_ = colorR_;
            target.colorG_ = colorG_;
            target.colorB_ = colorB_;
            target.colorY_ = colorY_;
            target.colorP_ = colorP_;
            target.colorK_ = colorK_;
            target.colorW_ = colorW_;
            target.fruit_ = fruit_;
            target.chocolate_ = chocolate_;
            target.cream_ = cream_;
            target.sellingNow_ = sellingNow_;
            target.recipeId_ = recipeId_;

            target.trendBoostMonth_1 = trendBoostMonth_1;
            target.trendBoostMonth_2 = trendBoostMonth_2;
            target.trendBoostMonth_3 = trendBoostMonth_3;
            target.trendBoostMonth_4 = trendBoostMonth_4;
            target.trendBoostMonth_5 = trendBoostMonth_5;
            target.trendBoostMonth_6 = trendBoostMonth_6;
            target.trendBoostMonth_7 = trendBoostMonth_7;
            target.trendBoostMonth_8 = trendBoostMonth_8;
            target.trendBoostMonth_9 = trendBoostMonth_9;
            target.trendBoostMonth_10 = trendBoostMonth_10;
            target.trendBoostMonth_11 = trendBoostMonth_11;
            target.trendBoostMonth_12 = trendBoostMonth_12;

            target.popChild_man_ = popChild_man_;
            target.popChild_woman_ = popChild_woman_;
            target.popYoung_man_ = popYoung_man_;
            target.popYoung_woman_ = popYoung_woman_;
            target.popElder_man_ = popElder_man_;
            target.popElder_woman_ = popElder_woman_;            

            target.mostHeight_ = mostHeight_;

            target.bonusAppearance_ = bonusAppearance_;
            target.bonusTaste_ = bonusTaste_;
            target.bonusSellPrice_ = bonusSellPrice_;
            target.bonusFlavor_ = bonusFlavor_;
            target.bonusPop_ = bonusPop_;

            target.totalSellAmount_ = totalSellAmount_;
            target.totalSellMoney_ = totalSellMoney_;

            target.month_ela = month_ela;
            target.calory_over = calory_over;
            target.calory_over_amount = calory_over_amount;

            target.kyoukaAmount_ = kyoukaAmount_;
            target.kyoukaAmountVolume_ = kyoukaAmountVolume_;
            target.kyoukaAmountTaste_ = kyoukaAmountTaste_;
            target.kyoukaAmountFlavor_ = kyoukaAmountFlavor_;
            target.kyoukaAmountSweet_ = kyoukaAmountSweet_;
            target.kyoukaAmountTex_ = kyoukaAmountTex_;
            target.kyoukaAmountTemper_ = kyoukaAmountTemper_;

            target.friendSweets_ = friendSweets_;
            target.friendName_ = friendName_;
            target.friendShopName_ = friendShopName_;

            target.haveOrder_ = haveOrder_;

            // The target's list is cleared and refilled with new Material objects filled by
            // CopyMaterial, so the two sweets' lists never share a Material instance.
            target.haveMaterial_.RemoveAllElements();
            for (int i = 0; i < haveMaterial_.Size(); i++) {
                Material mat = new Material();
                ((Material)(haveMaterial_.ElementAt(i))).CopyMaterial(mat);
                target.haveMaterial_.AddElement(mat);
            }
            // Only non-zero combo entries are written, so a slot that is zero here keeps whatever
            // the target already had. The loop indexes target.haveCombo_ with this sweet's length,
            // so the target array must be at least as long.
            for (int i = 0; i < haveCombo_.Length; i++) {
                if (haveCombo_[i] != 0) {
                    target.haveCombo_[i] = haveCombo_[i];
                }
            }
        }

        /// <summary>
        /// 重力上限値に9999をたす
        /// </summary>
        public void GravityMax()
        {
            // Adds 9999 to every material's y_ with no cap, so each further call raises it again;
            // an empty list changes nothing.
            for (int i = 0; i < haveMaterial_.Size(); i++)
            {
                ((Material)(haveMaterial_.ElementAt(i))).y_ = ((Material)haveMaterial_.ElementAt(i)).y_ + 9999;
            }
        }

        /// <summary>
        /// 甘さを計算します。
        /// </summary>
        public void CulcSweet()
        {
            // Passing false means the production skill bonus at index 0 is included.
            CulcSweet(false);
        }

        /// <summary>
        /// 最初の一個を取って、2個目から加算していく
        /// 2個目、3個目・・・
        /// </summary>        
        public void CulcSweet(bool firstBoot)
        {
            // Reset before summing so repeated calls do not accumulate.
            sweet_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {
                Material mat = (Material) haveMaterial_.ElementAt(i);
                sweet_ += mat.sweet_;
                
                // ここから図鑑による補正
                if (firstBoot == false) {
                    // The bonus from GetProductionSkillAffect(0) is added once per material after
                    // the first. Three materials with sweet 2, 3 and 1 and a bonus of 1 give 6 + 2
                    // = 8. With firstBoot true, or with a single material, only the plain sum
                    // remains.
                    if (i > 0) {
                        sweet_ += MakingForm.GetProductionSkillAffect(0);
                    }
                }
            } 
        }

        /// <summary>
        /// 温度を計算します。
        /// 計算方式は平均です。
        /// </summary>
        public void CulcTemperature()
        {
            // Same as CulcTemperature(false), so the skill bonus at index 3 is applied.
            CulcTemperature(false);
        }

        /// <summary>
        /// 温度を計算します。
        /// 計算方式は平均です。
        /// </summary>        
        public void CulcTemperature(bool firstBoot)
        {
            // The field is reset here and divided only at the end, so it holds a partial total
            // until the method returns.
            temperature_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {
                Material mat = (Material) haveMaterial_.ElementAt(i);
				//餡は「あたたかい」状態はとらない
				if (mat.genre_ != 4) {
	                // Genre 4 materials add nothing to the sum, but they still count in the
	                // divisor below and still earn the skill bonus.
	                temperature_ += mat.temperature_;
				}
                
                // ここから図鑑による補正
                if (firstBoot == false) {
                    // Skill index 3 adds once per material after the first, whatever its genre.
                    if (i > 0) {
                        temperature_ += MakingForm.GetProductionSkillAffect(3);
                    }
                }
            } 
            // The divisor is the material count minus one, not the count; zero or one material
            // gives 0 instead of dividing by zero. Take temperatures 2 and 4 plus a genre 4
            // material. With a bonus of 0 this gives (2 + 4) / 2 = 3; with a bonus of 1 it gives
            // (6 + 2) / 2 = 4.
            if((haveMaterial_.Size()-1)<=0){
            	temperature_ = 0;
            }
            else{
            	temperature_/=(haveMaterial_.Size()-1);
            }
        }

        /// <summary>
        /// お菓子の原価を計算します。
        /// </summary>
        public void CulcFoodCost()
        {
        }

        /// <summary>
        /// 食感を計算します。
        /// 足し算だけでいいでしょう
        /// </summary>
        public void CulcTex()
        {
            // Same as CulcTex(false), so the skill bonus at index 1 is applied.
            CulcTex(false);
        }

        /// <summary>
        /// 食感を計算します。
        /// 足し算だけでいいでしょう
        /// </summary>        
        public void CulcTex(bool firstBoot)
        {
            // Texture starts from a base of 3, so an empty material list yields 3, not 0.
            tex_ = 3;
            for (int i=0; i<haveMaterial_.Size(); i++) {                
                Material mat = (Material) haveMaterial_.ElementAt(i);
                tex_ += mat.tex_;
                
                // ここから図鑑による補正
                if (firstBoot == false) {
                    // Two materials with tex 1 and 2 and a bonus of 2 give 3 + 1 + 2 + 2 = 8; with
                    // firstBoot true the same list gives 6.
                    if (i > 0) {
                        tex_ += MakingForm.GetProductionSkillAffect(1);
                    }
                }
            } 
        }

        /// <summary>
        /// 風味を計算します。
        /// </summary>
        public void CulcFlavor()
        {
        }

        /// <summary>
        /// 果物経験値を追加する
        /// </summary>
        public void CulcFruit()
        {
            // Plain sum with no skill bonus and no firstBoot variant; reset first so repeated
            // calls give the same total.
            fruit_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {                
                Material mat = (Material) haveMaterial_.ElementAt(i);
                fruit_ += mat.fruit_;
            }             
        }


        /// <summary>
        /// チョコ経験値を追加する
        /// </summary>
        public void CulcChocolate()
        {
            // Same reset-then-sum pattern as CulcFruit, over the chocolate values.
            chocolate_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {                
                Material mat = (Material) haveMaterial_.ElementAt(i);
                chocolate_ += mat.chocolate_;
            }             

        }

        /// <summary>
        /// クリーム経験値を追加する
        /// </summary>
        public void CulcCream()
        {
            // Same reset-then-sum pattern as CulcFruit, over the cream values.
            cream_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {                
                Material mat = (Material) haveMaterial_.ElementAt(i);
                cream_ += mat.cream_;
            } 
        }

        /// <summary>
        /// 色をたしてみました         
        /// </summary>
        public void CulcColor()
        {
            // All seven channels are zeroed before summing, so this can be rerun whenever the
            // material list changes.
            colorR_ = 0;
            colorG_ = 0;
            colorB_ = 0;
            colorY_ = 0;
            colorP_ = 0;
            colorK_ = 0;
            colorW_ = 0;
            for (int i=0; i<haveMaterial_.Size(); i++) {                
                Material mat = (Material) haveMaterial_.ElementAt(i);
                colorR_ += mat.colorR_;
                colorG_ += mat.colorG_;
                colorB_ += mat.colorB_;
                colorY_ += mat.colorY_;
                colorP_ += mat.colorP_;
                colorK_ += mat.colorK_;
                colorW_ += mat.colorW_;
            } 

            // imageColor_ is refreshed from the new sums here, so callers of CulcColor need not
            // call CulcImageColor themselves.
            CulcImageColor();
        }

        /// <summary>
        /// Serialize the specified os.
        /// </summary>
        /// <param name='os'>
        /// Os.
        /// </param>
        public void Serialize(OutputStream os)
        {
            // Each write's width must match the read at the same position in Deserialize. In an
            // unchecked context the casts to short or sbyte keep only the low bits, so a value
            // outside that width comes back different after a round trip.
            StreamUtil.WriteString(os, name_);
            StreamUtil.WriteShort(os, (short)wayou_);
            StreamUtil.WriteByte(os, (sbyte)okashi_);
            StreamUtil.WriteShort(os, (short)sweet_);
            StreamUtil.WriteShort(os, (short)appearance_);
            StreamUtil.WriteShort(os, (short)taste_);
            StreamUtil.WriteShort(os, (short)appearanceMag_);
            StreamUtil.WriteShort(os, (short)tasteMag_);
            StreamUtil.WriteInt(os, finalAppearance_);
            StreamUtil.WriteInt(os, finalTaste_);
            StreamUtil.WriteInt(os, defaultPrice_);
            StreamUtil.WriteShort(os, (short)calory_);
            StreamUtil.WriteShort(os, (short)temperature_);
            StreamUtil.WriteShort(os, (short)appearanceBoost_);
            StreamUtil.WriteShort(os, (short)tasteBoost_);
            StreamUtil.WriteInt(os, finalFlavor_);
            StreamUtil.WriteShort(os, (short)flavor_);
            StreamUtil.WriteByte(os, (sbyte)tex_);
            StreamUtil.WriteByte(os, (sbyte)useItemAmount_);
            StreamUtil.WriteInt(os, sellPrice_);

            // The twelve monthly trend values are written in month order, one byte each.
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_1);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_2);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_3);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_4);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_5);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_6);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_7);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_8);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_9);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_10);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_11);
            StreamUtil.WriteByte(os, (sbyte)trendBoostMonth_12);
            StreamUtil.WriteShort(os, (short)foodCost_);
            StreamUtil.WriteInt(os, totalSellMoney_);
            StreamUtil.WriteInt(os, totalSellAmount_);
            StreamUtil.WriteByte(os, (sbyte)okashiKind_);
            StreamUtil.WriteByte(os, (sbyte)recipeId_);

            StreamUtil.WriteByte(os, (sbyte)haveOrder_);
            StreamUtil.WriteBoolean(os, recipeAvailable_);
            StreamUtil.WriteBoolean(os, sellingNow_);

            StreamUtil.WriteShort(os, (short)bonusAppearance_);
            StreamUtil.WriteShort(os, (short)bonusTaste_);
            StreamUtil.WriteShort(os, (short)bonusSellPrice_);
            StreamUtil.WriteShort(os, (short)bonusFlavor_);
            StreamUtil.WriteByte(os, (sbyte)bonusPop_);

            StreamUtil.WriteByte(os, (sbyte)popChild_man_);
            StreamUtil.WriteByte(os, (sbyte)popChild_woman_);
            StreamUtil.WriteByte(os, (sbyte)popYoung_man_);
            StreamUtil.WriteByte(os, (sbyte)popYoung_woman_);
            StreamUtil.WriteByte(os, (sbyte)popElder_man_);
            StreamUtil.WriteByte(os, (sbyte)popElder_woman_);

            StreamUtil.WriteByte(os, (sbyte)month_ela);

            StreamUtil.WriteByte(os, (sbyte)kyoukaAmount_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountVolume_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountTaste_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountFlavor_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountSweet_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountTex_);
            StreamUtil.WriteByte(os, (sbyte)kyoukaAmountTemper_);

            // The flag is always written, but the two friend strings follow only when it is true,
            // so the reader must branch on the same flag.
            StreamUtil.WriteBoolean(os, friendSweets_);
            if (friendSweets_) {
                StreamUtil.WriteString(os, friendName_);
                StreamUtil.WriteString(os, friendShopName_);
            }

            // combo
            StreamUtil.WriteByte(os, (sbyte)haveCombo_.Length);
            // The array length was written first as one byte; every entry follows as one byte,
            // zeros included.
            for (int i = 0; i < haveCombo_.Length; i++) {
                StreamUtil.WriteByte(os, (sbyte)haveCombo_[i]);
            }

            // 素材
            StreamUtil.WriteByte(os, (sbyte)haveMaterial_.Size());
            // The material count precedes this loop as one byte, and each Material writes its own
            // fields, so Material.Serialize and Material.Deserialize must agree as well. List
            // order is kept, which matters because the Culc methods treat the first entry
            // differently.
            for (int i = 0; i < haveMaterial_.Size(); i++)
            {
                ((Material)haveMaterial_.ElementAt(i)).Serialize(os);
            }
        }

        /// <summary>
        /// Deserialize the specified var_is.
        /// </summary>
        /// <param name='var_is'>
        /// Var_is.
        /// </param>
        public void Deserialize(InputStream var_is)
        {
            // The name is read with AppData.ReadStringA while Serialize writes it with
            // StreamUtil.WriteString, so those two must stay compatible.
            name_ = AppData.ReadStringA(var_is);
            wayou_ = StreamUtil.ReadShort(var_is);
            okashi_ = StreamUtil.ReadByte(var_is);
            // sweet_ is restored from the stream and not recomputed afterwards, as are
            // temperature_ and tex_, so all three keep the skill bonuses in force when they were
            // saved.
            sweet_ = StreamUtil.ReadShort(var_is);
            appearance_ = StreamUtil.ReadShort(var_is);
            taste_ = StreamUtil.ReadShort(var_is);
            appearanceMag_ = StreamUtil.ReadShort(var_is);
            tasteMag_ = StreamUtil.ReadShort(var_is);
            finalAppearance_ = StreamUtil.ReadInt(var_is);
            finalTaste_ = StreamUtil.ReadInt(var_is);
            defaultPrice_ = StreamUtil.ReadInt(var_is);
            calory_ = StreamUtil.ReadShort(var_is);
            temperature_ = StreamUtil.ReadShort(var_is);
            appearanceBoost_ = StreamUtil.ReadShort(var_is);
            tasteBoost_ = StreamUtil.ReadShort(var_is);
            finalFlavor_ = StreamUtil.ReadInt(var_is);
            flavor_ = StreamUtil.ReadShort(var_is);
            tex_ = StreamUtil.ReadByte(var_is);
            useItemAmount_ = StreamUtil.ReadByte(var_is);
            sellPrice_ = StreamUtil.ReadInt(var_is);

            trendBoostMonth_1 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_2 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_3 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_4 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_5 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_6 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_7 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_8 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_9 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_10 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_11 = StreamUtil.ReadByte(var_is);
            trendBoostMonth_12 = StreamUtil.ReadByte(var_is);
            foodCost_ = StreamUtil.ReadShort(var_is);
            totalSellMoney_ = StreamUtil.ReadInt(var_is);
            totalSellAmount_ = StreamUtil.ReadInt(var_is);
            okashiKind_ = StreamUtil.ReadByte(var_is);
            recipeId_ = StreamUtil.ReadByte(var_is);

            haveOrder_ = StreamUtil.ReadByte(var_is);
            recipeAvailable_ = StreamUtil.ReadBoolean(var_is);
            sellingNow_ = StreamUtil.ReadBoolean(var_is);

            bonusAppearance_ = StreamUtil.ReadShort(var_is);
            bonusTaste_ = StreamUtil.ReadShort(var_is);
            bonusSellPrice_ = StreamUtil.ReadShort(var_is);
            bonusFlavor_ = StreamUtil.ReadShort(var_is);
            bonusPop_ = StreamUtil.ReadByte(var_is);

            popChild_man_ = StreamUtil.ReadByte(var_is);
            popChild_woman_ = StreamUtil.ReadByte(var_is);
            popYoung_man_ = StreamUtil.ReadByte(var_is);
            popYoung_woman_ = StreamUtil.ReadByte(var_is);
            popElder_man_ = StreamUtil.ReadByte(var_is);
            popElder_woman_ = StreamUtil.ReadByte(var_is);

            month_ela = StreamUtil.ReadByte(var_is);

            kyoukaAmount_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountVolume_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountTaste_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountFlavor_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountSweet_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountTex_ = StreamUtil.ReadByte(var_is);
            kyoukaAmountTemper_ = StreamUtil.ReadByte(var_is);

            friendSweets_ = StreamUtil.ReadBoolean(var_is);
            // Friend strings are read only when the flag is set; otherwise friendName_ and
            // friendShopName_ keep their previous values.
            if (friendSweets_) {
                friendName_ = AppData.ReadStringA(var_is);
                friendShopName_ = AppData.ReadStringA(var_is);
            }

            int len = 0;

            // combo
            len = StreamUtil.ReadByte(var_is);
            // Entries go into the existing haveCombo_ array, which must hold at least len slots;
            // slots beyond len are left untouched.
            for (int i = 0; i < len; i++) {
                haveCombo_[i] = StreamUtil.ReadByte(var_is);
            }

            // material
            len = StreamUtil.ReadByte(var_is);
            // Materials are appended rather than replacing the list, so haveMaterial_ should be
            // empty beforehand or the loaded ones land after any already present.
            for (int i = 0; i < len; i++) {
                Material mat = new Material();
                mat.Deserialize(var_is);
                haveMaterial_.AddElement(mat);
            }

            // 復元したときに必要な再計算
            CulcColor();
            // CulcColor has already set imageColor_, so this call recomputes the same value.
            CulcImageColor();
            CulcFruit();
            CulcChocolate();
            CulcCream();
            SetMostHeight();
            SetCaloryOverAmount();
            // calory_over follows SetCaloryOverAmount's result: any non-zero amount sets it true
            // and zero sets it false.
            if (calory_over_amount == 0) {
                calory_over = false;
            } else {
                calory_over = true;
            }
        }

        /// <summary>
        /// 高さオーバーを判別する
        /// </summary>
        public bool CheckOverHeight()
        {
            // In MakingForm modes 1 and 2 the check never reports an overflow, whatever the
            // materials.
            if (MakingForm.GetNowMode() == 1) {
                return false;
            }
            if (MakingForm.GetNowMode() == 2) {
                return false;
            }

            // Only the last entry in the list is tested, and the sweet counts as over height once
            // its groundNow_ is 40 or less. For example, 40 or 12 returns true and 41 returns
            // false.
            int GROUND_UPDOWN = 40;

            // An empty list skips the indexing entirely and returns false.
            if (haveMaterial_.Size() > 0 &&
                    ((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_ <= GROUND_UPDOWN) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// お菓子の名前を考え、必要なら変更フォームを起動する
        /// </summary>
        public void SetName(bool inputName)
        {
            // With inputName false a name is assembled from material name parts. Each
            // AppData.Random(2) == 1 test acts as a two-way choice of search direction or of which
            // part to use.
            if (inputName == false)
            {
                string newName = string.Empty;

                // {0} 偶数 : 2 始点以外を素材から決定
                if (AppData.Random(2) == 1)
                {
                    // Forward branch: the first genre 2 material from index 0 supplies either its
                    // suffix or its prefix, then the search stops.
                    for (int i = 0; i < haveMaterial_.Size(); i++)
                    {
                        if (((Material)haveMaterial_.ElementAt(i)).genre_ == 2)
                        {
                            // 偶数 : 2 末尾をセット
                            // 奇数 : 3 先頭をセット
                            if (AppData.Random(2) == 1)
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                            }
                            else
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                            }
                            break;
                        }
                    }
                }

                // {0} 奇数 : 3 始点以外を素材から決定(逆順検索)
                else
                {
                    // Backward branch: the loop stops at index 1, so a genre 2 material at index 0
                    // is never used here and this part may stay empty.
                    for (int i = haveMaterial_.Size() - 1; i > 0; i--)
                    {
                        if (((Material)haveMaterial_.ElementAt(i)).genre_ == 2)
                        {
                            // 偶数 : 2 末尾をセット
                            // 奇数 : 3 先頭をセット
                            if (AppData.Random(2) == 1)
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                            }
                            else
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                            }
                            break;
                        }
                    }
                }

                // {0}+{1} 複数の生地をあつかうとき
                if (newName == string.Empty)
                {
                    // Reached when no genre 2 material produced text, and two genre 1 parts are
                    // combined instead. useNo records the index already used, and lastFlag sends
                    // the second search in the direction opposite to the first.
                    int useNo = 0;
                    bool lastFlag = true;

                    // {0} 偶数 : 2 始点を素材から決定
                    if (AppData.Random(2) == 1)
                    {
                        // Forward search: the first genre 1 material supplies a prefix and
                        // lastFlag becomes false, so the suffix search below runs backward.
                        for (int i = 0; i < haveMaterial_.Size(); i++)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                                useNo = i;
                                lastFlag = false;
                                break;
                            }
                        }
                    }

                    // {0} 奇数 : 3 始点を素材から決定(逆順検索)
                    else
                    {
                        // Backward search from the last index down to 1. lastFlag stays true
                        // either way, so if nothing is found useNo remains 0 and the forward
                        // suffix search still runs.
                        for (int i = haveMaterial_.Size() - 1; i > 0; i--)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                                useNo = i;
                                lastFlag = true;
                                break;
                            }
                        }
                    }

                    // {1} 先ほど使っていた素材以外で決定する
                    if (lastFlag)
                    {
                        // Take genre 1 materials at 0 and 1: a backward start picks the prefix of
                        // 1, then this forward search finds 0 and adds its suffix. With a lone
                        // genre 1 material at index 0 and a backward start, nothing was found
                        // above and useNo is 0. This search then finds index 0, equal to useNo,
                        // and no suffix is added.
                        for (int i = 0; i < haveMaterial_.Size(); i++)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                // The loop still stops at the first genre 1 hit even when it is
                                // the one already used, so a later genre 1 material is never
                                // considered.
                                if (i != useNo)
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Backward suffix search after a forward prefix: genre 1 materials at 0
                        // and 2 give the prefix of 0 and then the suffix of 2. A lone genre 1
                        // material at index 0 is not reached, since the loop stops at 1, so only
                        // its prefix is used.
                        for (int i = haveMaterial_.Size() - 1; i > 0; i--)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                if (i != useNo)
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                                }
                                break;
                            }
                        }
                    }

                }
                // {1} 生地版以外
                else
                {
                    // 偶数 : 2 始点以外を素材から決定
                    if (AppData.Random(2) == 1)
                    {
                        // A genre 2 part was found, so only one genre 1 part follows. Another
                        // two-way choice picks its prefix or suffix, searching forward from index
                        // 0.
                        for (int i = 0; i < haveMaterial_.Size(); i++)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                // 偶数 : 2 始点をセット
                                // 奇数 : 3 末尾をセット
                                if (AppData.Random(2) == 1)
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                                }
                                else
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                                }
                                break;
                            }
                        }
                    }

                    // 奇数 : 3 始点以外を素材から決定(逆順検索)
                    else
                    {
                        // Backward variant of the single genre 1 part; as in the other backward
                        // loops, index 0 is excluded.
                        for (int i = haveMaterial_.Size() - 1; i > 0; i--)
                        {
                            if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
                            {
                                // 偶数 : 2 始点をセット
                                // 奇数 : 3 末尾をセット
                                if (AppData.Random(2) == 1)
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                                }
                                else
                                {
                                    newName += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                                }
                                break;
                            }
                        }
                    }
                }

                // メインの素材を決定する
                int useNo2 = 0;
                int useCount = 0;

                // {3 {4}} / {5 {6}} メイン素材一覧を作成して生成
                string mainJoinPrefix = string.Empty;
                string mainJoinSuffix = string.Empty;

                // The break means only the first genre 3 material is used, the same one
                // GetMainMaterialID returns. With no genre 3 material both join strings stay empty
                // and nothing is appended below.
                for (int i = 0; i < haveMaterial_.Size(); i++)
                {
                    if (((Material)haveMaterial_.ElementAt(i)).genre_ == 3)
                    {
                        mainJoinPrefix += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
                        mainJoinSuffix += KairoText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
                        useNo2 = i;
                        useCount++;
                        break;
                    }
                }

                // {3} / {5} 偶数 : 2 メインの先頭を生成
                if (AppData.Random(2) == 1)
                {
                    // A two-way choice appends either the main material's suffix or its prefix as
                    // the last part of the name.
                    newName += mainJoinSuffix;
                }
                // {4} / {6} 奇数 : 3 メインの末尾を生成
                else
                {
                    newName += mainJoinPrefix;
                }

                // 末尾のスペースを消して返す(日本語以外)
                if (!Language.Japanese ())
                {
                    // For non-Japanese text, trailing spaces left by the joined parts are stripped
                    // one at a time; a name made only of spaces ends up empty.
                    for (;;) {
                        if (!newName.EndsWith (" ")) {
                            break;
                        }
                        newName = newName.SubstringJ (0, newName.Length - 1);
                    }
                }
    
                // The generated name can be empty if no material of genre 1, 2 or 3 contributed
                // text.
                name_ = newName;
            }
            else if (inputName) {
                // With inputName true a MainPanel is shown on canvas_, seeded with the current
                // name; the result arrives through the delegate instead of being returned.
                MainPanel panel = new MainPanel("名前", name_, 18);
                panel.Show(canvas_, delegate (string newName) {				
                    // A null result leaves both names unchanged. Otherwise the name goes to this
                    // sweet and to the recipe selected by SubForm.nowSelectRecipeNo_, which must
                    // be valid when the delegate runs.
                    if (newName == null) {
                        return;
                    }
                    name_ = newName;
                    GameForm.GetSelectRecipe(SubForm.nowSelectRecipeNo_).name_ = newName;
                });	
            }            
        }

        /// <summary>
        /// 色のサンプルを描画する
        /// </summary>
        public void DrawImageColorSample(Graphics g, int x, int y)
        {
            // imageColor_ runs from 1 to 7, so subtracting one gives a 0-based index; it reflects
            // whatever CulcImageColor last computed.
            AppData.resCom_.DrawSeb(g, x, y, 133, (imageColor_ - 1));
        }

        /// <summary>
        /// 色のサンプルを矩形で描画する
        /// </summary>
        public void DrawImageColorSquare(Graphics g, int x, int y, int w, int h)
        {
            // 縁
            g.SetColor(0, 0, 0);
            // A black rectangle one pixel larger on every side is drawn first and the fill goes
            // inside it, leaving a one-pixel outline. An imageColor_ outside 1 to 7 leaves just
            // the black rectangle.
            g.FillRect(x - 1, y - 1, w + 2, h + 2);

            // 色
            switch (imageColor_)
            {
                // red
                case 1:
                    g.SetColor(255, 0, 0);
                    g.FillRect(x, y, w, h);
                    break;
                // green
                case 2:
                    g.SetColor(0, 255, 0);
                    g.FillRect(x, y, w, h);
                    break;
                // blue
                case 3:
                    g.SetColor(0, 0, 255);
                    g.FillRect(x, y, w, h);
                    break;
                // yellow
                case 4:
                    g.SetColor(255, 255, 0);
                    g.FillRect(x, y, w, h);
                    break;
                // mazenta
                case 5:
                    g.SetColor(255, 0, 255);
                    g.FillRect(x, y, w, h);
                    break;
                // black
                case 6:
                    // Case 6 fills with the same black as the border, so the whole square appears
                    // black.
                    g.SetColor(0, 0, 0);
                    g.FillRect(x, y, w, h);
                    break;
                // white
                case 7:
                    g.SetColor(255, 255, 255);
                    g.FillRect(x, y, w, h);
                    break;
            }
        }

        /// <summary>
        /// 色ごとの商品分けを行うときの最大値の色を取得する
        /// </summary>        
        public void CulcImageColor()
        {
            // Starts from the first channel and moves on only for a strictly larger value, so ties
            // go to the earlier channel in the order R, G, B, Y, P, K, W. R 3, G 5, B 5 gives 2;
            // all channels zero gives 1.
            int changeId = 1;
            int maxNum = colorR_;

            if (maxNum < colorG_) {
                changeId = 2;
                maxNum = colorG_;
            } 
            if (maxNum < colorB_) {
                changeId = 3;
                maxNum = colorB_;
            } 
            if (maxNum < colorY_) {
                changeId = 4;
                maxNum = colorY_;
            } 
            if (maxNum < colorP_) {
                changeId = 5;
                maxNum = colorP_;
            } 
            if (maxNum < colorK_) {
                changeId = 6;
                maxNum = colorK_;
            } 
            if (maxNum < colorW_) {
                changeId = 7;
                maxNum = colorW_;
            } 

            // The result is always between 1 and 7, matching the cases DrawImageColorSquare
            // handles.
            imageColor_ = changeId;
        }

        /// <summary>
        /// 加算した各値の補正をかけて、最終的な食感を計算する
        /// </summary>
        public void CulcFinalStatus()
        {
        }

        /// <summary>
        /// 甘さ情報を取得
        /// </summary>
        /// <returns> The sweet info.</returns>
        public string GetSweetInfo()
        {
            // Passes the current sweet_ to the overload that takes a value.
            string temp = GetSweetInfo(sweet_);
            return temp;
        }

        /// <summary>
        /// メイン素材のIDを取得する
        /// </summary>
        public int GetMainMaterialID()
        {
            // Returns the id of the first genre 3 material in list order, or 0 when there is none.
            int ret = 0;

            for (int i = 0; i < haveMaterial_.Size(); i++) {
                if (((Material)haveMaterial_.ElementAt(i)).genre_ == 3) {
                    ret = ((Material)haveMaterial_.ElementAt(i)).id_;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 棚の表示にあった素材のIDを返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetShelfMaterialDrawID(int id)
        {
            // Static forward to Shelf with the same id, unchanged.
            return data.Shelf.GetShelfMaterialDrawID(id);
        }

        /// <summary>
        /// 今押されているコンボが流行の商品かを判別する
        /// </summary>
        public static bool CheckTrendOkashiKind(int okashiKind)
        {
            // Compares against the sweet held in GameForm.trendSweets_.
            return CheckTrendOkashiKind(okashiKind, GameForm.trendSweets_);
        }

        /// <summary>
        /// 今押されているコンボが流行の商品かを判別する
        /// </summary>
        public static bool CheckTrendOkashiKind(int okashiKind, Sweets nowTrendSweets)
        {
            // Each trending kind from 0 to 5 accepts a fixed group of kinds that includes itself;
            // a trending kind outside these cases leaves the result false. For example, trend kind
            // 4 with okashiKind 18 returns true, but with okashiKind 3 it returns false.
            bool trendFlag = false;

            // Only the trend sweet's okashiKind_ is read; none of its other fields matter here.
            switch (nowTrendSweets.okashiKind_) {
                case 4:
                    if (okashiKind == 19 || 
                        okashiKind == 18 ||
                        okashiKind == 4 ||
                        okashiKind == 24) {
                        trendFlag = true;
                    }
                    break;

                case 3:
                    if (okashiKind == 13 ||
                        okashiKind == 12 ||
                        okashiKind == 3 ||
                        okashiKind == 11 ||
                        okashiKind == 9) {
                        trendFlag = true;
                    }
                    break;

                case 1:
                    if (okashiKind == 14 ||
                        okashiKind == 16 ||
                        okashiKind == 1 ||
                        okashiKind == 22) {
                        trendFlag = true;
                    }
                    break;

                case 0:
                    if (okashiKind == 8 ||
                        okashiKind == 17 ||
                        okashiKind == 0 ||
                        okashiKind == 23) {
                        trendFlag = true;
                    }
                    break;

                case 2:
                    if (okashiKind == 7 ||
                        okashiKind == 15 ||
                        okashiKind == 2 ||
                        okashiKind == 10) {
                        trendFlag = true;
                    }
                    break;

                case 5:
                    if (okashiKind == 20 ||
                        okashiKind == 21 ||
                        okashiKind == 5 ||
                        okashiKind == 6) {
                        trendFlag = true;
                    }
                    break;
            }

            return trendFlag;
        }

        /// <summary>
        /// 食感情報を取得
        /// </summary>
        /// <returns> The texture info.</returns>
        public string GetTexInfoString()
        {
            // Passes the current tex_ to GetTexInfo; as computed by CulcTex, that value already
            // includes the base of 3.
            string temp = "";

            temp = GetTexInfo(tex_);

            return temp;
        }

    }
}
