/*
 * Builds a complete in-memory catalogue of clothing, tools, foods and miscellaneous goods in one
 * constructor. Each entry is configured and appended to one of four public lists. A single running
 * counter hands out ids in code order, so clothing takes 0–55, tools 56–65, foods 66–89 and misc
 * 90–108. MinFoodId and MaxFoodId record the food bounds as the counter passes through the food
 * section. Two lookup methods scan the tool and food lists for a matching id and return the stored
 * object, or null when nothing matches. Every construction rebuilds the same catalogue, because
 * all values are literals.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    //item database
    [Serializable()]
    public class ItemDatabase
    {
        /// <summary>
        /// Holds the 56 wearable entries in the order they are added, which is also ascending id
        /// order from 0 to 55. The list is public and mutable, so other code can add or remove
        /// entries after construction and change what the counts and ids below describe.
        /// </summary>
        public List<Cloth> ClothItems;
        /// <summary>
        /// Holds the 10 tool entries, given counter values 56 to 65 in code order.
        /// GetToolDataWithID searches only this list, so anything stored here is reachable by id
        /// through that method.
        /// </summary>
        public List<Tool> ToolItems;
        /// <summary>
        /// Holds the 24 food entries, given counter values 66 to 89 in code order.
        /// GetFoodDataWithID searches only this list, and MinFoodId and MaxFoodId bracket exactly
        /// the counter values handed to these constructors.
        /// </summary>
        public List<Food> FoodItems;
        /// <summary>
        /// Holds the 19 miscellaneous entries, given counter values 90 to 108. In this source no
        /// lookup method searches it, so callers reach these entries by iterating the list.
        /// </summary>
        public List<Misc> MiscItems;
       
        /// <summary>
        /// Starts at -1 from the field initializer, which runs before the constructor body. The
        /// constructor then overwrites it with the counter value just before the first Food is
        /// built, which is 66 with the current entries.
        /// </summary>
        public int MinFoodId = -1;
        /// <summary>
        /// Like MinFoodId, this starts at -1 and is replaced during construction. It is set after
        /// the last Food is built, to the last food id (89). Together the two bounds form an
        /// inclusive range covering every id given to a food here.
        /// </summary>
        public int MaxFoodId = -1;

        /// <summary>
        /// Fills the four lists in one fixed sequence: clothing, tools, food, misc. Moving a block
        /// or inserting an entry changes the ids of everything after it. That also moves MinFoodId
        /// and MaxFoodId, so any id recorded from an earlier construction would then point at a
        /// different entry.
        /// </summary>
        public ItemDatabase()
        {
            // All four lists must exist before any entry is added below, since each block ends
            // with an Add call on one of them.
            ClothItems = new List<Cloth>();
            ToolItems = new List<Tool>();
            FoodItems = new List<Food>();
            MiscItems = new List<Misc>();

            // This counter is shared by all four item kinds. Each constructor call reads it with
            // the post-increment id++, so an item receives the current value and the counter moves
            // one past it. After the last misc item, 109 values (0 to 108) have been used.
            int id = 0;

            //**** CLOTHING ITEMS **************************************************************


            //Bikini tops

            Stats st = new Stats(70, 50, 0, 0, 20);
            // The first wearable gets id 0 from the counter. For every cloth, the id is the third
            // constructor argument, after the leading number and the Stats object.
            Cloth c = new Cloth(2, st, id++, "Models\\Clothes\\Bikini_bra", "Textures\\blank", "Bikini Bra I", 25);
            // Every cloth entry in this section sets Category to 2. Tools use 1, foods 0 and misc
            // 3, so the value separates the four groups even when entries sit in a shared
            // collection.
            c.Category = 2;
            c.IconName = "Textures\\Icons\\icon_top";
            // Every cloth entry in this section calls SetSex with true. A new wearable copied from
            // a neighbour keeps that call unless it is changed on purpose.
            c.SetSex(true);
            c.Level = 1;
            c.SpecularColor = new Vector3(0, 0, 0);
            c.AmbientColor = new Vector3(0, 0, 0);
            c.DiffuesColor = new Vector3(0, 0, 0);
            c.SpecularPower = 128.0f;

            // Entries are appended right after being configured. The list order therefore matches
            // the order of the code, and with it the ascending id order.
            ClothItems.Add(c);

            // A fresh Stats object is built for each cloth, even when the five values repeat.
            // Reassigning st rather than reusing one instance means no two cloths are handed the
            // same Stats object.
            st = new Stats(70, 50, 0, 0, 20);
            Cloth al = new Cloth(2, st, id++, "Models\\Clothes\\Bikini_bra", "Textures\\blank", "Bikini Bra II", 25);
            al.Category = 2;
            al.IconName = "Textures\\Icons\\icon_top";
            al.SetSex(true);
            al.Level = 1;
            al.SpecularColor = new Vector3(0, 0, 0);
            // Variant II uses an ambient colour of 0.7 on each component and a diffuse colour of
            // 1.0. It shares Bikini Bra I's model, texture and name prefix, so these vectors are
            // what distinguishes it.
            al.AmbientColor = new Vector3(0.7f, 0.7f, 0.7f);
            al.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            al.SpecularPower = 128.0f;
            // Level is assigned twice for this entry. The later assignment wins, so Bikini Bra II
            // ends at Level 2 while its neighbours stay at 1.
            al.Level = 2;
            ClothItems.Add(al);

            st = new Stats(70, 50, 0, 0, 20);
            Cloth bj = new Cloth(2, st, id++, "Models\\Clothes\\Bikini_bra", "Textures\\blank", "Bikini Bra III", 25);
            bj.Category = 2;
            bj.Researched = false;
            bj.IconName = "Textures\\Icons\\icon_top";
            bj.SetSex(true);
            bj.Level = 1;
            bj.SpecularColor = new Vector3(0, 0, 0);
            // Variant III keeps the first two components of each colour at the variant II levels
            // (0.7 ambient, 1.0 diffuse) and sets the third component to zero.
            bj.AmbientColor = new Vector3(0.7f, 0.7f, 0.0f);
            bj.DiffuesColor = new Vector3(1.0f, 1.0f, 0.0f);
            bj.SpecularPower = 128.0f;
            ClothItems.Add(bj);

            //Bikini shorts
            st = new Stats(70, 50, 0, 0, 20);
            // The leading constructor argument changes from 2 to 3 here. Entries sharing a value
            // also share an icon: 2 goes with icon_top (except the Beefboyz jumper), 3 with
            // icon_mid, 5 with icon_legs, 1 with icon_neck, 4 with icon_belt, 6 with icon_shoes
            // and 7 with icon_head.
            Cloth k = new Cloth(3, st, id++, "Models\\Clothes\\female_panties", "Textures\\blank", "Panties I", 30);
            k.IconName = "Textures\\Icons\\icon_mid";
            k.Category = 2;
            k.SetSex(true);
            k.Level = 1;
            k.SpecularColor = new Vector3(0, 0, 0);
            k.AmbientColor = new Vector3(0, 0, 0);
            k.DiffuesColor = new Vector3(0, 0, 0);
            k.SpecularPower = 128.0f;
            ClothItems.Add(k);

            st = new Stats(70, 50, 0, 0, 20);
            // Panties II is the only entry in this block with a texture other than the blank one.
            // It also uses mid-level colours: 0.5 ambient and 1.0 diffuse.
            Cloth kl = new Cloth(3, st, id++, "Models\\Clothes\\female_panties", "Textures\\Clothes\\panties1", "Panties II", 30);
            kl.IconName = "Textures\\Icons\\icon_mid";
            kl.Category = 2;
            kl.SetSex(true);
            kl.Level = 1;
            kl.SpecularColor = new Vector3(0, 0, 0);
            kl.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            kl.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            kl.SpecularPower = 128.0f;
            ClothItems.Add(kl);

            st = new Stats(70, 50, 0, 0, 20);
            Cloth k3 = new Cloth(3, st, id++, "Models\\Clothes\\female_string", "Textures\\blank", "Bikini String I", 20);
            k3.IconName = "Textures\\Icons\\icon_mid";
            k3.Category = 2;
            k3.SetSex(true);
            k3.Level = 1;
            k3.SpecularColor = new Vector3(0, 0, 0);
            k3.AmbientColor = new Vector3(0, 0, 0);
            k3.DiffuesColor = new Vector3(0, 0, 0);
            k3.SpecularPower = 128.0f;
            ClothItems.Add(k3);

            st = new Stats(70, 50, 0, 0, 20);
            Cloth l = new Cloth(3, st, id++, "Models\\Clothes\\female_string", "Textures\\blank", "Bikini String II", 20);
            l.IconName = "Textures\\Icons\\icon_mid";
            l.Category = 2;
            l.SetSex(true);
            l.Level = 1;
            l.SpecularColor = new Vector3(0, 0, 0);
            l.AmbientColor = new Vector3(0.7f, 0.7f, 0.7f);
            l.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            l.SpecularPower = 128.0f;
            ClothItems.Add(l);

            st = new Stats(70, 50, 0, 0, 20);
            Cloth m = new Cloth(3, st, id++, "Models\\Clothes\\female_string", "Textures\\blank", "Bikini String III", 20);
            m.IconName = "Textures\\Icons\\icon_mid";
            m.Category = 2;
            m.SetSex(true);
            m.Level = 1;
            // Like Bikini Bra III, the third string variant is the only one in its trio that
            // explicitly sets Researched to false.
            m.Researched = false;
            m.SpecularColor = new Vector3(0, 0, 0);
            m.AmbientColor = new Vector3(0.7f, 0.7f, 0.0f);
            m.DiffuesColor = new Vector3(1.0f, 1.0f, 0.0f);
            m.SpecularPower = 128.0f;
            ClothItems.Add(m);


            //Tops
            st = new Stats(50, 60, 70, 50, 20);
            // The T-shirt block shares one model and one Stats profile (50, 60, 70, 50, 20), with
            // a last argument of 40. Only the texture path and the name change between the six
            // shirts, and two of those textures sit under the Models folder instead of Textures.
            Cloth tshirt1 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Models\\Clothes\\tshirt_beef", "T-Shirt Beef", 40);
            tshirt1.IconName = "Textures\\Icons\\icon_top";
            tshirt1.Category = 2;
            tshirt1.SetSex(true);
            tshirt1.Level = 1;
            // Researched is set to true explicitly in this and most later clothing entries, rather
            // than being left at the constructor default as in the bikini block.
            tshirt1.Researched = true;
            tshirt1.SpecularColor = new Vector3(0, 0, 0);
            tshirt1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt1.SpecularPower = 128.0f;
            ClothItems.Add(tshirt1);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth tshirt2 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Models\\Clothes\\tshirt_hot", "T-Shirt Hot", 40);
            tshirt2.IconName = "Textures\\Icons\\icon_top";
            tshirt2.Category = 2;
            tshirt2.SetSex(true);
            tshirt2.Researched = true;
            tshirt2.Level = 1;
            tshirt2.SpecularColor = new Vector3(0, 0, 0);
            tshirt2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt2.SpecularPower = 128.0f;
            ClothItems.Add(tshirt2);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth tshirt3 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Textures\\Clothes\\tshirt1", "T-Shirt I", 40);
            tshirt3.IconName = "Textures\\Icons\\icon_top";
            tshirt3.Category = 2;
            tshirt3.SetSex(true);
            tshirt3.Level = 1;
            tshirt3.Researched = true;
            tshirt3.SpecularColor = new Vector3(0, 0, 0);
            tshirt3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt3.SpecularPower = 128.0f;
            ClothItems.Add(tshirt3);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth tshirt4 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Textures\\Clothes\\tshirt2", "T-Shirt II", 40);
            tshirt4.IconName = "Textures\\Icons\\icon_top";
            tshirt4.Category = 2;
            tshirt4.SetSex(true);
            tshirt4.Researched = true;
            tshirt4.Level = 1;
            tshirt4.SpecularColor = new Vector3(0, 0, 0);
            tshirt4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt4.SpecularPower = 128.0f;
            ClothItems.Add(tshirt4);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth tshirt5 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Textures\\Clothes\\tshirt3", "T-Shirt III", 40);
            tshirt5.IconName = "Textures\\Icons\\icon_top";
            tshirt5.Category = 2;
            tshirt5.SetSex(true);
            tshirt5.Level = 1;
            tshirt5.Researched = true;
            tshirt5.SpecularColor = new Vector3(0, 0, 0);
            tshirt5.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt5.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt5.SpecularPower = 128.0f;
            ClothItems.Add(tshirt5);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth tshirt6 = new Cloth(2, st, id++, "Models\\Clothes\\female_tshirt", "Textures\\Clothes\\tshirt4", "T-Shirt IV", 40);
            tshirt6.IconName = "Textures\\Icons\\icon_top";
            tshirt6.Category = 2;
            tshirt6.SetSex(true);
            tshirt6.Researched = true;
            tshirt6.Level = 1;
            tshirt6.SpecularColor = new Vector3(0, 0, 0);
            tshirt6.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            tshirt6.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            tshirt6.SpecularPower = 128.0f;
            ClothItems.Add(tshirt6);

            st = new Stats(50, 60, 70, 50, 20);
            // Secret Top gets id 14. It keeps the common top profile, with its own model and a
            // texture shared with Secret Skirt further down.
            Cloth t1 = new Cloth(2, st, id++, "Models\\Clothes\\female_secrettop", "Models\\Clothes\\secret_clothes", "Secret Top", 40);
            t1.IconName = "Textures\\Icons\\icon_top";
            t1.Category = 2;
            t1.SetSex(true);
            t1.Researched = true;
            t1.Level = 1;
            t1.SpecularColor = new Vector3(0, 0, 0);
            t1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            t1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            t1.SpecularPower = 128.0f;
            ClothItems.Add(t1);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth j1 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Models\\Clothes\\tshirt_hot", "Hooded jumper I", 50);
            j1.IconName = "Textures\\Icons\\icon_top";
            j1.Category = 2;
            j1.SetSex(true);
            j1.Researched = true;
            j1.Level = 1;
            j1.SpecularColor = new Vector3(0, 0, 0);
            j1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j1.SpecularPower = 128.0f;
            ClothItems.Add(j1);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth j2 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper1", "Hooded jumper II", 50);
            j2.IconName = "Textures\\Icons\\icon_top";
            j2.Category = 2;
            j2.SetSex(true);
            j2.Researched = true;
            j2.Level = 1;
            j2.SpecularColor = new Vector3(0, 0, 0);
            j2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j2.SpecularPower = 128.0f;
            ClothItems.Add(j2);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth j3 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper2", "Hooded jumper III", 50);
            j3.IconName = "Textures\\Icons\\icon_top";
            j3.Category = 2;
            j3.SetSex(true);
            j3.Researched = true;
            j3.Level = 1;
            j3.SpecularColor = new Vector3(0, 0, 0);
            j3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j3.SpecularPower = 128.0f;
            ClothItems.Add(j3);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth j4 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper3", "Hooded jumper IV", 50);
            j4.IconName = "Textures\\Icons\\icon_top";
            j4.Category = 2;
            j4.SetSex(true);
            j4.Researched = true;
            j4.Level = 1;
            j4.SpecularColor = new Vector3(0, 0, 0);
            j4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j4.SpecularPower = 128.0f;
            ClothItems.Add(j4);

            st = new Stats(50, 50, 50, 50, 50);
            // The Beefboyz and Flame angels jumpers use Stats of 50 across the board and a last
            // argument of 100. The Gasleak jumper below has the same Stats but a last argument of
            // 50.
            Cloth j5 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper_beefboyz", "Beefboyz jumper", 100);
            j5.IconName = "Textures\\Icon";
            j5.Category = 2;
            j5.SetSex(true);
            j5.Researched = true;
            j5.Level = 1;
            j5.SpecularColor = new Vector3(0, 0, 0);
            j5.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j5.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j5.SpecularPower = 128.0f;
            ClothItems.Add(j5);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth j6 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper_flameangels", "Flame angels jumper", 100);
            j6.IconName = "Textures\\Icons\\icon_top";
            j6.Category = 2;
            j6.SetSex(true);
            j6.Level = 1;
            j6.Researched = true;
            j6.SpecularColor = new Vector3(0, 0, 0);
            j6.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j6.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j6.SpecularPower = 128.0f;
            ClothItems.Add(j6);

            st = new Stats(50, 50, 50, 50, 50);
            // Gasleak jumper closes the tops with id 21. The bottoms start at id 22 on the next
            // entry.
            Cloth j7 = new Cloth(2, st, id++, "Models\\Clothes\\female_jumper", "Textures\\Clothes\\jumper_gasleak", "Gasleak jumper", 50);
            j7.IconName = "Textures\\Icons\\icon_top";
            j7.Category = 2;
            j7.SetSex(true);
            j7.Researched = true;
            j7.Level = 1;
            j7.SpecularColor = new Vector3(0, 0, 0);
            j7.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            j7.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            j7.SpecularPower = 128.0f;
            ClothItems.Add(j7);


            //Bottoms
            st = new Stats(50, 60, 70, 50, 20);
            // The bottoms (ids 22 to 41) use 5 as the leading argument, together with icon_legs.
            // Tights at the end of the block go back to 3 and icon_mid.
            Cloth q1 = new Cloth(5, st, id++, "Models\\Clothes\\female_pants", "Models\\Clothes\\jeans_hot", "Jeans Hot", 60);
            q1.IconName = "Textures\\Icons\\icon_legs";
            q1.Category = 2;
            q1.SetSex(true);
            q1.Level = 1;
            q1.Researched = true;
            q1.SpecularColor = new Vector3(0, 0, 0);
            q1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q1.SpecularPower = 128.0f;
            ClothItems.Add(q1);

            st = new Stats(70, 50, 10, 40, 30);
            Cloth q2 = new Cloth(5, st, id++, "Models\\Clothes\\female_lowtrousers", "Models\\Clothes\\jeans_hot", "Jeans I", 60);
            q2.IconName = "Textures\\Icons\\icon_legs";
            q2.Category = 2;
            q2.SetSex(true);
            q2.Level = 1;
            q2.Researched = true;
            q2.SpecularColor = new Vector3(0, 0, 0);
            q2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q2.SpecularPower = 128.0f;
            ClothItems.Add(q2);

            st = new Stats(70, 60, 10, 30, 30);
            Cloth q3 = new Cloth(5, st, id++, "Models\\Clothes\\female_lowtrousers", "Models\\Clothes\\jeans_plain", "Jeans II", 60);
            q3.IconName = "Textures\\Icons\\icon_legs";
            q3.Category = 2;
            q3.SetSex(true);
            q3.Researched = true;
            q3.Level = 1;
            q3.SpecularColor = new Vector3(0, 0, 0);
            q3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q3.SpecularPower = 128.0f;
            ClothItems.Add(q3);

            // Jeans III reuses the plain jeans texture from Jeans II. It differs through Stats
            // (50, 50, 100, 25, 25) and darker colours: 0.2 ambient and 0.4 diffuse instead of the
            // usual 0.5 and 1.0.
            st = new Stats(50, 50, 100, 25, 25);
            Cloth q4 = new Cloth(5, st, id++, "Models\\Clothes\\female_lowtrousers", "Models\\Clothes\\jeans_plain", "Jeans III", 60);
            q4.IconName = "Textures\\Icons\\icon_legs";
            q4.Category = 2;
            q4.SetSex(true);
            q4.Researched = true;
            q4.Level = 1;
            q4.SpecularColor = new Vector3(0, 0, 0);
            q4.AmbientColor = new Vector3(0.2f, 0.2f, 0.2f);
            q4.DiffuesColor = new Vector3(0.4f, 0.4f, 0.4f);
            q4.SpecularPower = 128.0f;
            ClothItems.Add(q4);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q5 = new Cloth(5, st, id++, "Models\\Clothes\\female_pants", "Models\\Clothes\\jeans_plain", "Jeans Normal", 60);
            q5.IconName = "Textures\\Icons\\icon_legs";
            q5.Category = 2;
            q5.SetSex(true);
            q5.Researched = true;
            q5.Level = 1;
            q5.SpecularColor = new Vector3(0, 0, 0);
            q5.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q5.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q5.SpecularPower = 128.0f;
            ClothItems.Add(q5);

            st = new Stats(50, 60, 70, 50, 20);
            // The Pants entries (ids 27 to 29) keep the standard bottom Stats but drop the last
            // argument to 30. The hot pants that follow drop it further, to 15.
            Cloth q6 = new Cloth(5, st, id++, "Models\\Clothes\\female_pants", "Textures\\Clothes\\pants1", "Pants I", 30);
            q6.IconName = "Textures\\Icons\\icon_legs";
            q6.Category = 2;
            q6.SetSex(true);
            q6.Level = 1;
            q6.Researched = true;
            q6.SpecularColor = new Vector3(0, 0, 0);
            q6.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q6.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q6.SpecularPower = 128.0f;
            ClothItems.Add(q6);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q7 = new Cloth(5, st, id++, "Models\\Clothes\\female_pants", "Textures\\Clothes\\pants2", "Pants II", 30);
            q7.IconName = "Textures\\Icons\\icon_legs";
            q7.Category = 2;
            q7.SetSex(true);
            q7.Researched = true;
            q7.Level = 1;
            q7.SpecularColor = new Vector3(0, 0, 0);
            q7.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q7.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q7.SpecularPower = 128.0f;
            ClothItems.Add(q7);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q8 = new Cloth(5, st, id++, "Models\\Clothes\\female_pants", "Textures\\Clothes\\pants3", "Pants III", 30);
            q8.IconName = "Textures\\Icons\\icon_legs";
            q8.Category = 2;
            q8.SetSex(true);
            q8.Researched = true;
            q8.Level = 1;
            q8.SpecularColor = new Vector3(0, 0, 0);
            q8.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q8.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q8.SpecularPower = 128.0f;
            ClothItems.Add(q8);

            st = new Stats(50, 60, 70, 50, 20);
            // The five hot pants (ids 30 to 34) share one model and differ only in texture path
            // and name.
            Cloth q9 = new Cloth(5, st, id++, "Models\\Clothes\\female_hotpants", "Textures\\Clothes\\hotpants1", "Hot Pants I", 15);
            q9.IconName = "Textures\\Icons\\icon_legs";
            q9.Category = 2;
            q9.SetSex(true);
            q9.Researched = true;
            q9.Level = 1;
            q9.SpecularColor = new Vector3(0, 0, 0);
            q9.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q9.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q9.SpecularPower = 128.0f;
            ClothItems.Add(q9);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q10 = new Cloth(5, st, id++, "Models\\Clothes\\female_hotpants", "Textures\\Clothes\\hotpants2", "Hot Pants II", 15);
            q10.IconName = "Textures\\Icons\\icon_legs";
            q10.Category = 2;
            q10.SetSex(true);
            q10.Level = 1;
            q10.Researched = true;
            q10.SpecularColor = new Vector3(0, 0, 0);
            q10.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q10.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q10.SpecularPower = 128.0f;
            ClothItems.Add(q10);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q11 = new Cloth(5, st, id++, "Models\\Clothes\\female_hotpants", "Textures\\Clothes\\hotpants3", "Hot Pants III", 15);
            q11.IconName = "Textures\\Icons\\icon_legs";
            q11.Category = 2;
            q11.SetSex(true);
            q11.Researched = true;
            q11.Level = 1;
            q11.SpecularColor = new Vector3(0, 0, 0);
            q11.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q11.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q11.SpecularPower = 128.0f;
            ClothItems.Add(q11);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q12 = new Cloth(5, st, id++, "Models\\Clothes\\female_hotpants", "Textures\\Clothes\\hotpants4", "Hot Pants IV", 15);
            q12.IconName = "Textures\\Icons\\icon_legs";
            q12.Category = 2;
            q12.SetSex(true);
            q12.Researched = true;
            q12.Level = 1;
            q12.SpecularColor = new Vector3(0, 0, 0);
            q12.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q12.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q12.SpecularPower = 128.0f;
            ClothItems.Add(q12);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q13 = new Cloth(5, st, id++, "Models\\Clothes\\female_hotpants", "Textures\\Clothes\\hotpants6", "Hot Pants V", 15);
            q13.IconName = "Textures\\Icons\\icon_legs";
            q13.Category = 2;
            q13.SetSex(true);
            q13.Researched = true;
            q13.Level = 1;
            q13.SpecularColor = new Vector3(0, 0, 0);
            q13.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q13.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q13.SpecularPower = 128.0f;
            ClothItems.Add(q13);

            st = new Stats(50, 60, 70, 50, 20);
            // The mini skirt block (ids 35 to 39) reuses two skirt models with miniskirt textures.
            // The same texture can appear on more than one model, as Mini Skirt VII shows by
            // reusing the miniskirt2 texture.
            Cloth q14 = new Cloth(5, st, id++, "Models\\Clothes\\female_miniskirt", "Textures\\Clothes\\miniskirt1", "Mini Skirt II", 40);
            q14.IconName = "Textures\\Icons\\icon_legs";
            q14.Category = 2;
            q14.SetSex(true);
            q14.Researched = true;
            q14.Level = 1;
            q14.SpecularColor = new Vector3(0, 0, 0);
            q14.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q14.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q14.SpecularPower = 128.0f;
            ClothItems.Add(q14);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q15 = new Cloth(5, st, id++, "Models\\Clothes\\female_miniskirt", "Textures\\Clothes\\miniskirt2", "Mini Skirt III", 40);
            q15.IconName = "Textures\\Icons\\icon_legs";
            q15.Category = 2;
            q15.SetSex(true);
            q15.Researched = true;
            q15.Level = 1;
            q15.SpecularColor = new Vector3(0, 0, 0);
            q15.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q15.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q15.SpecularPower = 128.0f;
            ClothItems.Add(q15);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q16 = new Cloth(5, st, id++, "Models\\Clothes\\female_miniskirt", "Textures\\Clothes\\miniskirt3", "Mini Skirt IV", 40);
            q16.IconName = "Textures\\Icons\\icon_legs";
            q16.Category = 2;
            q16.SetSex(true);
            q16.Researched = true;
            q16.Level = 1;
            q16.SpecularColor = new Vector3(0, 0, 0);
            q16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q16.SpecularPower = 128.0f;
            ClothItems.Add(q16);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q17 = new Cloth(5, st, id++, "Models\\Clothes\\female_miniskirt", "Textures\\Clothes\\miniskirt4", "Mini Skirt V", 40);
            q17.IconName = "Textures\\Icons\\icon_legs";
            q17.Category = 2;
            q17.SetSex(true);
            q17.Researched = true;
            q17.Level = 1;
            q17.SpecularColor = new Vector3(0, 0, 0);
            q17.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q17.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q17.SpecularPower = 128.0f;
            ClothItems.Add(q17);

            st = new Stats(50, 60, 70, 50, 20);
            Cloth q18 = new Cloth(5, st, id++, "Models\\Clothes\\female_longerskirt", "Textures\\Clothes\\miniskirt2", "Mini Skirt VII", 40);
            q18.IconName = "Textures\\Icons\\icon_legs";
            q18.Category = 2;
            q18.SetSex(true);
            q18.Researched = true;
            q18.Level = 1;
            q18.SpecularColor = new Vector3(0, 0, 0);
            q18.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q18.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q18.SpecularPower = 128.0f;
            ClothItems.Add(q18);

            st = new Stats(50, 60, 70, 50, 20);
            // Tilt skirt sets both its ambient and diffuse colours to zero. It is the only bottom
            // besides the first bikini variants with all-zero colours.
            Cloth q19 = new Cloth(5, st, id++, "Models\\Clothes\\female_tiltskirt", "Textures\\Clothes\\miniskirt1", "Tilt skirt", 50);
            q19.IconName = "Textures\\Icons\\icon_legs";
            q19.Category = 2;
            q19.SetSex(true);
            q19.Researched = true;
            q19.Level = 1;
            q19.SpecularColor = new Vector3(0, 0, 0);
            q19.AmbientColor = new Vector3(0.0f, 0.0f, 0.0f);
            q19.DiffuesColor = new Vector3(0.0f, 0.0f, 0.0f);
            q19.SpecularPower = 128.0f;
            ClothItems.Add(q19);

            st = new Stats(50, 60, 70, 50, 20);
            // Tights gets id 41. It uses the leading argument 3 and icon_mid like the panties,
            // even though it sits in the bottoms block.
            Cloth q20 = new Cloth(3, st, id++, "Models\\Clothes\\female_tights", "Textures\\blank", "Tights", 35);
            q20.IconName = "Textures\\Icons\\icon_mid";
            q20.Category = 2;
            q20.SetSex(true);
            q20.Researched = true;
            q20.Level = 1;
            q20.SpecularColor = new Vector3(0, 0, 0);
            q20.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            q20.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            q20.SpecularPower = 128.0f;
            ClothItems.Add(q20);

            //Complete clothes
            st = new Stats(50, 60, 70, 50, 20);
            // Long Armed shirt, id 42, is the only entry with leading argument 1 and the neck
            // icon. The section comment groups it under complete clothes.
            Cloth ls = new Cloth(1, st, id++, "Models\\Clothes\\female_longarmed", "Models\\Clothes\\tshirt_hot", "Long Armed shirt", 45);
            ls.IconName = "Textures\\Icons\\icon_neck";
            ls.Category = 2;
            ls.SetSex(true);
            ls.Researched = true;
            ls.Level = 1;
            ls.SpecularColor = new Vector3(0, 0, 0);
            ls.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            ls.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            ls.SpecularPower = 128.0f;
            ClothItems.Add(ls);

            st = new Stats(100, 80, 80, 0, 40);
            // Bikini sash, id 43, is the only entry with leading argument 4. It has Stats (100,
            // 80, 80, 0, 40) and a last argument of 300, the highest in the non-head clothing.
            Cloth aa = new Cloth(4, st, id++, "Models\\Clothes\\female_belt_sash", "Models\\Clothes\\sash", "Bikini sash", 300);
            aa.IconName = "Textures\\Icons\\icon_belt";
            aa.Category = 2;
            aa.SetSex(true);
            aa.Level = 1;
            aa.SpecularColor = new Vector3(0, 0, 0);
            aa.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            aa.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            aa.SpecularPower = 128.0f;
            ClothItems.Add(aa);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth skirt1 = new Cloth(5, st, id++, "Models\\Clothes\\female_skirt01", "Models\\Clothes\\BikiniPink", "Skirt I", 100);
            skirt1.IconName = "Textures\\Icons\\icon_legs";
            skirt1.Category = 2;
            skirt1.SetSex(true);
            skirt1.Level = 1;
            skirt1.SpecularColor = new Vector3(0, 0, 0);
            skirt1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            skirt1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            skirt1.SpecularPower = 128.0f;
            ClothItems.Add(skirt1);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth skirt2 = new Cloth(5, st, id++, "Models\\Clothes\\female_skirt02", "Models\\Clothes\\BikiniPink", "Skirt II", 100);
            skirt2.IconName = "Textures\\Icons\\icon_legs";
            skirt2.Category = 2;
            skirt2.SetSex(true);
            skirt2.Level = 1;
            skirt2.SpecularColor = new Vector3(0, 0, 0);
            skirt2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            skirt2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            skirt2.SpecularPower = 128.0f;
            ClothItems.Add(skirt2);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth skirt3 = new Cloth(5, st, id++, "Models\\Clothes\\female_skirt03", "Models\\Clothes\\BikiniPink", "Skirt III", 100);
            skirt3.IconName = "Textures\\Icons\\icon_legs";
            skirt3.Category = 2;
            skirt3.SetSex(true);
            skirt3.Level = 1;
            skirt3.SpecularColor = new Vector3(0, 0, 0);
            skirt3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            skirt3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            skirt3.SpecularPower = 128.0f;
            ClothItems.Add(skirt3);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth skirt4 = new Cloth(5, st, id++, "Models\\Clothes\\female_skirt04", "Models\\Clothes\\BikiniPink", "Skirt IV", 100);
            skirt4.IconName = "Textures\\Icons\\icon_legs";
            skirt4.Category = 2;
            // Skirt IV and Secret Skirt explicitly start unresearched with a ResearchTime of 1.
            // They are the only clothing entries below Level 2 that set a research time.
            skirt4.Researched = false;
            skirt4.ResearchTime = 1;
            skirt4.Level = 1;
            skirt4.SetSex(true);
            skirt4.SpecularColor = new Vector3(0, 0, 0);
            skirt4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            skirt4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            skirt4.SpecularPower = 128.0f;
            ClothItems.Add(skirt4);

            st = new Stats(50, 50, 50, 50, 50);
            // Secret Skirt, id 48, shares its texture with Secret Top (id 14) but uses its own
            // model.
            Cloth secretskirt = new Cloth(5, st, id++, "Models\\Clothes\\female_secretskirt", "Models\\Clothes\\secret_clothes", "Secret Skirt", 100);
            secretskirt.IconName = "Textures\\Icons\\icon_legs";
            secretskirt.Category = 2;
            secretskirt.Researched = false;
            secretskirt.ResearchTime = 1;
            secretskirt.Level = 1;
            secretskirt.SetSex(true);
            secretskirt.SpecularColor = new Vector3(0, 0, 0);
            secretskirt.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            secretskirt.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            secretskirt.SpecularPower = 128.0f;
            ClothItems.Add(secretskirt);

            //other
            st = new Stats(50, 60, 10, 25, 50);
            // Sandals, id 49, is the only entry with leading argument 6 and the shoe icon. It has
            // its own Stats profile (50, 60, 10, 25, 50).
            Cloth sand = new Cloth(6, st, id++, "Models\\Clothes\\sandal", "Models\\Clothes\\sandal02", "Sandals", 50);
            sand.IconName = "Textures\\Icons\\icon_shoes";
            sand.Category = 2;
            sand.Level = 1;
            sand.Researched = true;
            sand.SetSex(true);
            sand.SpecularColor = new Vector3(0, 0, 0);
            sand.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            sand.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sand.SpecularPower = 128.0f;
            ClothItems.Add(sand);

            st = new Stats(50, 50, 50, 50, 50);
            // Leading argument 7 and icon_head mark the remaining wearables, ids 50 to 55. The
            // chef hat loads its model from the Misc folder rather than Clothes.
            Cloth beanie = new Cloth(7, st, id++, "Models\\Misc\\chef", "Models\\Misc\\nicecar", "Chef hat", 100);
            beanie.IconName = "Textures\\Icons\\icon_head";
            beanie.Category = 2;
            beanie.SetSex(true);
            beanie.Level = 1;
            beanie.Researched = true;
            beanie.ResearchTime = 0;
            beanie.SpecularColor = new Vector3(0, 0, 0);
            beanie.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            beanie.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            beanie.SpecularPower = 128.0f;
            ClothItems.Add(beanie);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth hair1 = new Cloth(7, st, id++, "Models\\Hair\\female_hair01", "Models\\Hair\\hair_texture", "Hair I", 10);
            hair1.IconName = "Textures\\Icons\\icon_head";
            hair1.Category = 2;
            hair1.SetSex(true);
            hair1.Level = 1;
            hair1.Researched = true;
            hair1.ResearchTime = 0;
            hair1.SpecularColor = new Vector3(0, 0, 0);
            hair1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            hair1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            hair1.SpecularPower = 128.0f;
            ClothItems.Add(hair1);

            st = new Stats(50, 50, 50, 50, 50);
            Cloth ahair = new Cloth(7, st, id++, "Models\\Hair\\annunhair", "Models\\Hair\\hair_texture", "Hair II", 100);
            ahair.IconName = "Textures\\Icons\\icon_head";
            ahair.Category = 2;
            ahair.SetSex(true);
            ahair.Level = 1;
            ahair.Researched = true;
            ahair.ResearchTime = 0;
            ahair.SpecularColor = new Vector3(0, 0, 0);
            ahair.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            ahair.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            ahair.SpecularPower = 128.0f;
            ClothItems.Add(ahair);

            st = new Stats(50, 50, 50, 50, 50);
            // Hair III starts unresearched at Level 7 with a ResearchTime of 5 and a last argument
            // of 10000. It is the most advanced of the hair entries.
            Cloth hair2 = new Cloth(7, st, id++, "Models\\Hair\\female_secrethairstyle", "Models\\Hair\\hat01", "Hair III", 10000);
            hair2.IconName = "Textures\\Icons\\icon_head";
            hair2.Category = 2;
            hair2.SetSex(true);
            hair2.Level = 7;
            hair2.Researched = false;
            hair2.ResearchTime = 5;
            hair2.SpecularColor = new Vector3(0, 0, 0);
            hair2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            hair2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            hair2.SpecularPower = 128.0f;
            ClothItems.Add(hair2);

            st = new Stats(50, 50, 50, 50, 50);
            // Hair IV mirrors Hair III but at Level 6. Its model and texture paths point into the
            // Food folder.
            Cloth ah2 = new Cloth(7, st, id++, "Models\\Food\\female_secrethairstyle2", "Models\\Food\\food01", "Hair IV", 10000);
            ah2.IconName = "Textures\\Icons\\icon_head";
            ah2.Category = 2;
            ah2.SetSex(true);
            ah2.Level = 6;
            ah2.Researched = false;
            ah2.ResearchTime = 5;
            ah2.SpecularColor = new Vector3(0, 0, 0);
            ah2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            ah2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            ah2.SpecularPower = 128.0f;
            ClothItems.Add(ah2);






            // Horse mask, id 55 and the last cloth, uses Stats of 100 in every field. It starts
            // unresearched at Level 5 with a ResearchTime of 10, so the tool ids begin at 56.
            st = new Stats(100, 100, 100, 100, 100);
            Cloth horsemask = new Cloth(7, st, id++, "Models\\Clothes\\horse", "Models\\Clothes\\animalmask_horse", "Horse mask", 10000);
            horsemask.IconName = "Textures\\Icons\\icon_head"; ;
            horsemask.Category = 2;
            horsemask.SetSex(true);
            horsemask.Level = 5;
            horsemask.Researched = false;
            horsemask.ResearchTime = 10;
            horsemask.SpecularColor = new Vector3(0, 0, 0);
            horsemask.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            horsemask.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            horsemask.SpecularPower = 128.0f;
            ClothItems.Add(horsemask);


            //************ TOOLS *************************************************************************

            //Grills

            Tool grill1 = new Tool(0, id++, "Models\\Tools\\grill01", "Models\\Tools\\grill01tex", "Basic Coal Grill", 100);
            // The basic grill gets id 56. Tool constructors take the counter as their second
            // argument, after the leading number, and every grill here uses 0 for that leading
            // number.
            grill1.Scale = 0.5f;
            grill1.Category = 1;
            grill1.IconName = "Textures\\Icons\\icon_grill";
            grill1.RotX = 1.59f;
            grill1.Capacity = 4;
            grill1.Level = 1;
            grill1.Researched = true;
            grill1.ResearchTime = 0;
            // Only this grill sets GrillType to false, and it is the only grill that sets neither
            // MaxHeat nor MoveXPos. Both keep the Tool constructor's defaults.
            grill1.GrillType = false;
            grill1.SpecularColor = new Vector3(1, 1, 1);
            grill1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            grill1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            grill1.SpecularPower = 8.0f;
            ToolItems.Add(grill1);

            // The gas grill, id 57, is the first grill that starts unresearched. It reaches Level
            // 5 with a ResearchTime of 5 and a last argument of 2000.
            Tool grill2 = new Tool(0, id++, "Models\\Tools\\grill02", "Models\\Tools\\grill02T", "Basic Gas Grill", 2000);
            grill2.Description = "A Gas Grill";
            grill2.Scale = 0.3f;
            grill2.Category = 1;
            grill2.IconName = "Textures\\Icons\\icon_grill";
            grill2.RotX = 1.59f;
            grill2.Capacity = 4;
            grill2.Level = 5;
            grill2.Researched = false;
            grill2.ResearchTime = 5;
            grill2.GrillType = true;
            // MaxHeat rises across the three grills that set it: 200 here, 300 for id 58 and 500
            // for id 59.
            grill2.MaxHeat = 200;
            grill2.MoveXPos = 5;
            grill2.SpecularColor = new Vector3(1, 1, 1);
            grill2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            grill2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            grill2.SpecularPower = 8.0f;
            ToolItems.Add(grill2);

            // This grill reuses grill2's model with its own texture. Researched is true even
            // though ResearchTime is 10, and the same holds for grill4 with ResearchTime 20.
            Tool grill3 = new Tool(0, id++, "Models\\Tools\\grill02", "Models\\Tools\\grillx32", "X-86( Gas )", 10000);
            grill3.Description = "Tech. grill, Japan import";
            grill3.Scale = 0.3f;
            grill3.Category = 1;
            grill3.IconName = "Textures\\Icons\\icon_grill";
            grill3.RotX = 1.59f;
            grill3.Capacity = 4;
            grill3.Level = 6;
            grill3.Researched = true;
            grill3.ResearchTime = 10;
            grill3.GrillType = true;
            grill3.MaxHeat = 300;
            grill3.MoveXPos = 5;
            grill3.SpecularColor = new Vector3(0.8f, 0.8f, 0.8f);
            grill3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            grill3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            grill3.SpecularPower = 128.0f;
            ToolItems.Add(grill3);

            // Grill4 uses the same texture as grill2, so the two differ visually only through
            // their lighting values. Its specular colour has only the third component set, at 0.7,
            // with a power of 32.
            Tool grill4 = new Tool(0, id++, "Models\\Tools\\grill02", "Models\\Tools\\grill02T", "Eclipse ( Gas )", 25000);
            grill4.Description = "Crafted by Alien Technologies";
            grill4.Scale = 0.3f;
            grill4.Category = 1;
            grill4.IconName = "Textures\\Icons\\icon_grill";
            grill4.RotX = 1.59f;
            grill4.Capacity = 4;
            grill4.Level = 9;
            grill4.Researched = true;
            grill4.ResearchTime = 20;
            grill4.GrillType = true;
            grill4.MaxHeat = 500;
            grill4.MoveXPos = 5;
            grill4.SpecularColor = new Vector3(0, 0, 0.7f);
            grill4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            grill4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            grill4.SpecularPower = 32.0f;
            ToolItems.Add(grill4);

            //Spatula

            Tool sp1 = new Tool(1, id++, "Models\\Tools\\grillstick01", "Models\\Tools\\accessories01", "Spatula I", 100);
            // The first spatula, id 60, uses leading argument 1, as do all five spatulas. Unlike
            // the grills, it sets MoveX, not MoveXPos.
            sp1.Scale = 1.0f;
            sp1.Category = 1;
            sp1.IconName = "Textures\\Icons\\icon_spatula";
            sp1.RotX = 1.59f;
            sp1.MoveX = 5;
            // Value1 falls across the spatulas: 5, 4, 3, 2 and 0. Each Description repeats that
            // number as text, so the two must be changed together or the shown text will drift
            // from the value.
            sp1.Value1 = 5;
            sp1.Description = "+5 penalty";
            sp1.SpecularColor = new Vector3(1, 1, 1);
            sp1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            sp1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sp1.SpecularPower = 8.0f;
            ToolItems.Add(sp1);

            // The sp1 variable is reused, but each new Tool call builds a separate object before
            // Add. The list therefore holds all five spatulas, not five references to the last
            // one.
            sp1 = new Tool(1, id++, "Models\\Tools\\grillstick02", "Models\\Tools\\accessories01", "Spatula II", 300);
            sp1.Scale = 1.0f;
            sp1.Category = 1;
            sp1.IconName = "Textures\\Icons\\icon_spatula";
            sp1.RotX = 1.59f;
            sp1.MoveX = 5;
            sp1.Value1 = 4;
            sp1.Description = "+4 penalty";
            // The later spatulas pair a higher Level with a higher last argument: Levels 3, 5, 6
            // and 8 against 300, 1000, 2000 and 4000. Research times of 10, 10, 15 and 20 come
            // with them.
            sp1.Level = 3;
            sp1.Researched = false;
            sp1.ResearchTime = 10;
            sp1.SpecularColor = new Vector3(1, 1, 1);
            sp1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            sp1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sp1.SpecularPower = 8.0f;
            ToolItems.Add(sp1);

            sp1 = new Tool(1, id++, "Models\\Tools\\grillstick03", "Models\\Tools\\accessories01", "Spatula III", 1000);
            sp1.Scale = 1.0f;
            sp1.Category = 1;
            sp1.IconName = "Textures\\Icons\\icon_spatula";
            sp1.RotX = 1.59f;
            sp1.MoveX = 5;
            sp1.Value1 = 3;
            sp1.Description = "+3 penalty";
            sp1.Level = 5;
            sp1.Researched = false;
            sp1.ResearchTime = 10;
            sp1.SpecularColor = new Vector3(1, 1, 1);
            sp1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            sp1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sp1.SpecularPower = 32.0f;
            ToolItems.Add(sp1);

            sp1 = new Tool(1, id++, "Models\\Tools\\grillstick04", "Models\\Tools\\accessories01", "Spatula IV", 2000);
            sp1.Scale = 1.0f;
            sp1.Category = 1;
            sp1.IconName = "Textures\\Icons\\icon_spatula";
            sp1.RotX = 1.59f;
            sp1.MoveX = 5;
            sp1.Value1 = 2;
            sp1.Description = "+2 penalty";
            sp1.Level = 6;
            sp1.Researched = false;
            sp1.ResearchTime = 15;
            sp1.SpecularColor = new Vector3(1, 1, 1);
            sp1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            sp1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sp1.SpecularPower = 32.0f;
            ToolItems.Add(sp1);

            // This entry repeats the display name Spatula IV from id 63. The two are told apart by
            // id (64), model and Value1 of 0, not by name.
            sp1 = new Tool(1, id++, "Models\\Tools\\grillstick05", "Models\\Tools\\accessories01", "Spatula IV", 4000);
            sp1.Scale = 1.0f;
            sp1.Category = 1;
            sp1.IconName = "Textures\\Icons\\icon_spatula";
            sp1.RotX = 1.59f;
            sp1.MoveX = 5;
            sp1.Value1 = 0;
            sp1.Description = "Alien Technologies, +0 penalty";
            sp1.Level = 8;
            sp1.Researched = false;
            sp1.ResearchTime = 20;
            sp1.SpecularColor = new Vector3(0.3f, 0.3f, 0.8f);
            sp1.AmbientColor = new Vector3(0, 0, 0.5f);
            sp1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            sp1.SpecularPower = 32.0f;
            ToolItems.Add(sp1);

            //special
            Tool waterSpray = new Tool(2, id++, "Models\\Tools\\water_spray", "Models\\Resources\\resources", "Waterspray", 1000);
            // The water spray, id 65, is the only tool with leading argument 2 and the last tool.
            // Its Scale of 1.5 and MoveX of 10 are the largest among the tools.
            waterSpray.Scale = 1.5f;
            waterSpray.Category = 1;
            waterSpray.IconName = "Textures\\Icons\\icon_water";
            waterSpray.RotX = 1.59f;
            waterSpray.MoveX = 10;
            waterSpray.Value1 = 5;
            waterSpray.Description = "Reduces the heat on the grill";
            waterSpray.Level = 4;
            waterSpray.Researched = false;
            waterSpray.ResearchTime = 8;
            waterSpray.SpecularColor = new Vector3(0.2f, 0.2f, 0.2f);
            waterSpray.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            waterSpray.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            waterSpray.SpecularPower = 8.0f;
            ToolItems.Add(waterSpray);

            //FOOD ITEMS *************************************
            MinFoodId = id;

            //sausages
            Food f1 = new Food(0, id++, "Models\\Food\\hotdog01", "Models\\Food\\food01", "Sausage I", 100);
            // MinFoodId has just captured the counter, so this first food takes that same value,
            // 66. The order matters: reading the counter after id++ would give 67 and leave the
            // sausage outside the range.
            f1.Category = 0;
            f1.IconName = "Textures\\Icons\\icon_sausage1";
            f1.Description = "A standard meat sausage";
            // Every food in this section sets DaysUntillRotten to 10 and Size to 1.
            f1.DaysUntillRotten = 10;
            f1.Level = 1;
            f1.Researched = true;
            f1.ResearchTime = 1;
            f1.Size = 1;
            // In every food entry PreferdTempMin is below PreferdTempMax. For the first sausage
            // the window spans 60 degrees, from 50 to 110.
            f1.PreferdTempMin = 50;
            f1.PreferdTempMax = 110;
            // MinDoneLimit runs from 40 (the burger) to 95 (the alien) across the foods. MaxPoints
            // generally grows with Level, from 100 here to 50000 at Level 10.
            f1.MinDoneLimit = 50;
            f1.MaxPoints = 100;
            f1.Scale = 3f;
            // Every food has a SellingPrice above its Price. Here it is 10 against 2, a margin of
            // 8, and the margin reaches 33000 for the Level 10 entry.
            f1.Price = 2.00f;
            f1.SellingPrice = 10.00f;
            f1.SpecularColor = new Vector3(0, 0, 0);
            f1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f1.SpecularPower = 128.0f;
            FoodItems.Add(f1);

            // Sausage II keeps the first sausage's minimum but narrows the window to 50–90. It
            // doubles MaxPoints to 200 and starts unresearched at Level 2.
            Food f2 = new Food(0, id++, "Models\\Food\\hotdog02", "Models\\Food\\food01", "Sausage II", 100);
            f2.Category = 0;
            f2.IconName = "Textures\\Icons\\icon_sausage2";
            f2.Description = "A standard sausage";
            f2.DaysUntillRotten = 10;
            f2.Level = 2;
            f2.Researched = false;
            f2.ResearchTime = 1;
            f2.Size = 1;
            f2.PreferdTempMin = 50;
            f2.PreferdTempMax = 90;
            f2.MinDoneLimit = 50;
            f2.MaxPoints = 200;
            f2.Price = 5.00f;
            f2.SellingPrice = 20.00f;
            f2.Scale = 3f;
            f2.SpecularColor = new Vector3(0, 0, 0);
            f2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f2.SpecularPower = 128.0f;
            FoodItems.Add(f2);

            // Sausage III raises both PreferdTempMin and MinDoneLimit to 60. Its window is 60–90,
            // the narrowest among the sausages at 30.
            Food f3 = new Food(0, id++, "Models\\Food\\hotdog03", "Models\\Food\\food01", "Sausage III", 100);
            f3.Category = 0;
            f3.IconName = "Textures\\Icons\\icon_sausage3";
            f3.Description = "A standard sausage";
            f3.DaysUntillRotten = 10;
            f3.Level = 2;
            f3.Researched = false;
            f3.ResearchTime = 3;
            f3.Size = 1;
            f3.Price = 10.00f;
            f3.SellingPrice = 45.00f;
            f3.PreferdTempMin = 60;
            f3.PreferdTempMax = 90;
            f3.MinDoneLimit = 60;
            f3.MaxPoints = 300;
            f3.Scale = 3f;
            f3.SpecularColor = new Vector3(0, 0, 0);
            f3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f3.SpecularPower = 128.0f;
            FoodItems.Add(f3);

            //special
            Food f4 = new Food(4, id++, "Models\\Food\\flint", "Models\\Food\\food01", "Flint I", 100);
            // From this entry on, every food uses leading argument 4. The three sausages above use
            // 0.
            f4.Category = 0;
            f4.IconName = "Textures\\Icons\\icon_flint1";
            f4.Description = "A flint steak";
            f4.DaysUntillRotten = 10;
            f4.Level = 3;
            f4.Researched = false;
            f4.ResearchTime = 2;
            f4.Size = 1;
            f4.PreferdTempMin = 70;
            f4.PreferdTempMax = 100;
            f4.MinDoneLimit = 75;
            f4.MaxPoints = 300;
            f4.Price = 20.00f;
            f4.SellingPrice = 60.00f;
            f4.Scale = 3f;
            f4.SpecularColor = new Vector3(0, 0, 0);
            f4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f4.SpecularPower = 128.0f;
            FoodItems.Add(f4);

            //red meat ***********************
            Food f5 = new Food(4, id++, "Models\\Food\\burger", "Models\\Food\\food01", "Burger", 15);
            // The burger has the lowest MinDoneLimit of all foods, at 40. Its last constructor
            // argument is 15, whereas most later foods use 30.
            f5.Category = 0;
            f5.IconName = "Textures\\Icons\\icon_burger";
            f5.Description = "A normal burger";
            f5.DaysUntillRotten = 10;
            f5.Level = 2;
            f5.Researched = false;
            f5.ResearchTime = 5;
            f5.Size = 1;
            f5.PreferdTempMin = 50;
            f5.PreferdTempMax = 100;
            f5.MinDoneLimit = 40;
            f5.MaxPoints = 200;
            f5.Price = 15.00f;
            f5.SellingPrice = 45.00f;
            f5.Scale = 3f;
            f5.SpecularColor = new Vector3(0, 0, 0);
            f5.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f5.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f5.SpecularPower = 128.0f;
            FoodItems.Add(f5);

            //fish ****************************
            Food f6 = new Food(4, id++, "Models\\Food\\fishsteak", "Models\\Food\\food01", "Salmon steak", 50);
            // The salmon steak at Level 5 keeps a tight 150–170 window. It sells for 170 against a
            // price of 30.
            f6.Category = 0;
            f6.IconName = "Textures\\Icons\\icon_fishsteak";
            f6.Description = "A salmon fillet";
            f6.DaysUntillRotten = 10;
            f6.Level = 5;
            f6.Researched = false;
            f6.ResearchTime = 7;
            f6.Size = 1;
            f6.PreferdTempMin = 150;
            f6.PreferdTempMax = 170;
            f6.MinDoneLimit = 80;
            f6.MaxPoints = 800;
            f6.Price = 30.00f;
            f6.SellingPrice = 170.00f;
            f6.Scale = 3f;
            f6.SpecularColor = new Vector3(0, 0, 0);
            f6.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f6.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f6.SpecularPower = 128.0f;
            FoodItems.Add(f6);

            //other ****************
            Food f7 = new Food(4, id++, "Models\\Food\\corncob", "Models\\Food\\food01", "Corn on the cob", 20);
            // Corn's preferred window of 185–215 sits above its MinDoneLimit of 50. The
            // temperature and done limits are set independently for each food.
            f7.Category = 0;
            f7.IconName = "Textures\\Icons\\icon_corncolb";
            f7.Description = "Corn on the cob";
            f7.DaysUntillRotten = 10;
            f7.Level = 2;
            f7.Researched = false;
            f7.ResearchTime = 3;
            f7.Size = 1;
            f7.PreferdTempMin = 185;
            f7.PreferdTempMax = 215;
            f7.MinDoneLimit = 50;
            f7.MaxPoints = 150;
            f7.Price = 12.00f;
            f7.SellingPrice = 40.00f;
            f7.Scale = 3f;
            f7.SpecularColor = new Vector3(0, 0, 0);
            f7.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f7.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f7.SpecularPower = 128.0f;
            FoodItems.Add(f7);

            Food f8 = new Food(4, id++, "Models\\Food\\marshmellow", "Models\\Food\\food01", "Marshmallows", 30);
            f8.Category = 0;
            f8.IconName = "Textures\\Icons\\icon_marshmellow";
            f8.Description = "A stick with Marshmallows";
            f8.DaysUntillRotten = 10;
            f8.Level = 5;
            f8.Researched = false;
            f8.ResearchTime = 10;
            f8.Size = 1;
            // The marshmallows have the lowest window of all foods, 30–60. Their MinDoneLimit is
            // 80 and MaxPoints is 1000.
            f8.PreferdTempMin = 30;
            f8.PreferdTempMax = 60;
            f8.MinDoneLimit = 80;
            f8.MaxPoints = 1000;
            f8.Price = 20.00f;
            f8.SellingPrice = 80.00f;
            f8.Scale = 3f;
            f8.SpecularColor = new Vector3(0, 0, 0);
            f8.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f8.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f8.SpecularPower = 128.0f;
            FoodItems.Add(f8);

            // The baked potato is the only food with its own foil texture rather than the shared
            // food01 one. Its specular settings (colour 1, power 32) also differ from the other
            // foods.
            Food f9 = new Food(4, id++, "Models\\Food\\potet", "Models\\Food\\alfolie", "Baked Potato", 30);
            f9.Category = 0;
            f9.IconName = "Textures\\Icons\\icon_potato";
            f9.Description = "Baked potato";
            f9.DaysUntillRotten = 10;
            f9.Level = 4;
            f9.Researched = false;
            f9.ResearchTime = 4;
            f9.Size = 1;
            f9.PreferdTempMin = 200;
            f9.PreferdTempMax = 260;
            f9.MinDoneLimit = 90;
            f9.MaxPoints = 1300;
            f9.Price = 30.00f;
            f9.SellingPrice = 80.00f;
            f9.Scale = 3f;
            f9.SpecularColor = new Vector3(1, 1, 1);
            f9.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f9.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f9.SpecularPower = 32.0f;
            FoodItems.Add(f9);

            //grill meat****
            Food f10 = new Food(4, id++, "Models\\Food\\pork", "Models\\Food\\food01", "Pork", 30);
            // Pork and the grill stick share Level 6 and ResearchTime 5. Pork uses the 98–135
            // window, and the grill stick the wide 150–250 one.
            f10.Category = 0;
            f10.IconName = "Textures\\Icons\\icon_pork";
            f10.Description = "Prok fillet";
            f10.DaysUntillRotten = 10;
            f10.Level = 6;
            f10.Researched = false;
            f10.ResearchTime = 5;
            f10.Size = 1;
            f10.PreferdTempMin = 98;
            f10.PreferdTempMax = 135;
            f10.MinDoneLimit = 75;
            f10.MaxPoints = 700;
            f10.Price = 40.00f;
            f10.SellingPrice = 120.00f;
            f10.Scale = 3f;
            f10.SpecularColor = new Vector3(0, 0, 0);
            f10.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f10.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f10.SpecularPower = 128.0f;
            FoodItems.Add(f10);

            Food f11 = new Food(4, id++, "Models\\Food\\grillspyd", "Models\\Food\\food01", "Grill stick", 30);
            f11.Category = 0;
            f11.IconName = "Textures\\Icons\\icon_grillstick";
            f11.Description = "Grill stick";
            f11.DaysUntillRotten = 10;
            f11.Level = 6;
            f11.Researched = false;
            f11.ResearchTime = 5;
            f11.Size = 1;
            f11.PreferdTempMin = 150;
            f11.PreferdTempMax = 250;
            f11.MinDoneLimit = 75;
            f11.MaxPoints = 700;
            f11.Price = 50.00f;
            f11.SellingPrice = 200.00f;
            f11.Scale = 3f;
            f11.SpecularColor = new Vector3(0, 0, 0);
            f11.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f11.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f11.SpecularPower = 128.0f;
            FoodItems.Add(f11);

            //whole fish*****
            Food f12 = new Food(4, id++, "Models\\Food\\fish01", "Models\\Food\\fish01t", "Cod small", 30);
            // The three cod entries share one texture. Each has its own model and Scale: 1.4, 2.3
            // and 3 for small, medium and large.
            f12.Category = 0;
            f12.IconName = "Textures\\Icons\\icon_cod_small";
            f12.Description = "A small cod fish";
            f12.DaysUntillRotten = 10;
            f12.Level = 3;
            f12.Researched = false;
            f12.ResearchTime = 5;
            f12.Size = 1;
            f12.PreferdTempMin = 140;
            f12.PreferdTempMax = 170;
            f12.MinDoneLimit = 75;
            f12.MaxPoints = 1000;
            f12.Price = 120.00f;
            f12.SellingPrice = 300.00f;
            f12.Scale = 1.4f;
            f12.SpecularColor = new Vector3(0, 0, 0);
            f12.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f12.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f12.SpecularPower = 128.0f;
            FoodItems.Add(f12);

            // f12 is reassigned to a new Food, so the small cod already in the list keeps its own
            // values. This entry gets id 78.
            f12 = new Food(4, id++, "Models\\Food\\fish02", "Models\\Food\\fish01t", "Cod medium", 30);
            f12.Category = 0;
            f12.IconName = "Textures\\Icons\\icon_cod_medium";
            f12.Description = "A medium cod fish";
            f12.DaysUntillRotten = 10;
            f12.Level = 5;
            f12.Researched = false;
            f12.ResearchTime = 10;
            f12.Size = 1;
            f12.PreferdTempMin = 150;
            f12.PreferdTempMax = 180;
            f12.MinDoneLimit = 75;
            f12.MaxPoints = 2000;
            f12.Price = 180.00f;
            f12.SellingPrice = 400.00f;
            f12.Scale = 2.3f;
            f12.SpecularColor = new Vector3(0, 0, 0);
            f12.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f12.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f12.SpecularPower = 128.0f;
            FoodItems.Add(f12);

            f12 = new Food(4, id++, "Models\\Food\\fish", "Models\\Food\\fish01t", "Cod large", 30);
            f12.Category = 0;
            f12.IconName = "Textures\\Icons\\icon_cod_big";
            f12.Description = "A fresh large cod fish";
            f12.DaysUntillRotten = 10;
            f12.Level = 9;
            f12.Researched = false;
            f12.ResearchTime = 15;
            f12.Size = 1;
            f12.PreferdTempMin = 150;
            f12.PreferdTempMax = 190;
            f12.MinDoneLimit = 75;
            // The large cod at Level 9 has MaxPoints of 10000 and sells for 900. Only the Level 10
            // entry exceeds both.
            f12.MaxPoints = 10000;
            f12.Price = 300.00f;
            f12.SellingPrice = 900.00f;
            f12.Scale = 3f;
            f12.SpecularColor = new Vector3(0, 0, 0);
            f12.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f12.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f12.SpecularPower = 128.0f;
            FoodItems.Add(f12);

            //chicken*******
            Food f13 = new Food(4, id++, "Models\\Food\\chicfillet", "Models\\Food\\food01", "Chicken fillet", 30);
            // The chicken fillet and chicken clubs both use MinDoneLimit 80 and MaxPoints 1000.
            // Their windows differ: 120–160 and 140–250.
            f13.Category = 0;
            f13.IconName = "Textures\\Icons\\icon_chicken_filet";
            f13.Description = "Chicken fillet";
            f13.DaysUntillRotten = 10;
            f13.Level = 6;
            f13.Researched = false;
            f13.ResearchTime = 5;
            f13.Size = 1;
            f13.PreferdTempMin = 120;
            f13.PreferdTempMax = 160;
            f13.MinDoneLimit = 80;
            f13.MaxPoints = 1000;
            f13.Price = 40.00f;
            f13.SellingPrice = 140.00f;
            f13.Scale = 3f;
            f13.SpecularColor = new Vector3(0, 0, 0);
            f13.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f13.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f13.SpecularPower = 128.0f;
            FoodItems.Add(f13);

            Food f14 = new Food(4, id++, "Models\\Food\\chickenwings", "Models\\Food\\food01", "Chicken clubs", 30);
            f14.Category = 0;
            f14.IconName = "Textures\\Icons\\icon_chicken_club";
            f14.Description = "Chicken clubs";
            f14.DaysUntillRotten = 10;
            f14.Level = 7;
            f14.Researched = false;
            f14.ResearchTime = 6;
            f14.Size = 1;
            f14.PreferdTempMin = 140;
            f14.PreferdTempMax = 250;
            f14.MinDoneLimit = 80;
            f14.MaxPoints = 1000;
            f14.Price = 50.00f;
            f14.SellingPrice = 180.00f;
            f14.Scale = 3f;
            f14.SpecularColor = new Vector3(0, 0, 0);
            f14.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f14.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f14.SpecularPower = 128.0f;
            FoodItems.Add(f14);

            // This is the Level 10 food, id 82, with the highest values in the catalogue: a
            // 375–400 window, MinDoneLimit 95, MaxPoints 50000 and ResearchTime 25. Its Scale of 4
            // is also the largest among the foods.
            Food f15 = new Food(4, id++, "Models\\Food\\secretgrillfood", "Models\\Food\\secretgrillfoodT", "Something strange", 30);
            f15.Category = 0;
            f15.IconName = "Textures\\Icons\\icon_alien";
            f15.Description = "A small dead alien";
            f15.DaysUntillRotten = 10;
            f15.Level = 10;
            f15.Researched = false;
            f15.ResearchTime = 25;
            f15.Size = 1;
            f15.PreferdTempMin = 375;
            f15.PreferdTempMax = 400;
            f15.MinDoneLimit = 95;
            f15.MaxPoints = 50000;
            f15.Price = 7000.00f;
            f15.SellingPrice = 40000.00f;
            f15.Scale = 4f;
            f15.SpecularColor = new Vector3(0, 0, 0);
            f15.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f15.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f15.SpecularPower = 128.0f;
            FoodItems.Add(f15);

            //Beef **************
            Food f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Inner fillet", 30);
            // The seven beef entries (ids 83 to 89) share one model, one icon, Level 7 and the
            // 200–230 window. They differ only in Description, MaxPoints and the two prices.
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Inner fillet 400g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 900;
            f16.Price = 100.00f;
            f16.SellingPrice = 400.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Outer fillet", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Outer fillet 400g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 600;
            f16.Price = 50.00f;
            f16.SellingPrice = 200.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            // Inner fillet and Outer fillet each appear three times as display names. Only
            // Description, with its weight, and the id tell the entries apart, so lookups must go
            // by id.
            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Inner fillet", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Inner fillet 300g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 900;
            f16.Price = 60.00f;
            f16.SellingPrice = 300.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Outer fillet", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Outer fillet 300g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 600;
            f16.Price = 40.00f;
            f16.SellingPrice = 150.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Inner fillet", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Inner fillet 200g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 900;
            f16.Price = 40.00f;
            f16.SellingPrice = 200.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Outer fillet", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Outer fillet 200g";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 10;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 600;
            f16.Price = 30.00f;
            f16.SellingPrice = 100.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);

            // The pepper steak is the last food, so it takes id 89. It needs half the research
            // time of the other beef entries: 5 instead of 10.
            f16 = new Food(4, id++, "Models\\Food\\biff", "Models\\Food\\food01", "Pepper steak", 30);
            f16.Category = 0;
            f16.IconName = "Textures\\Icons\\icons_beef";
            f16.Description = "Pepper steak";
            f16.DaysUntillRotten = 10;
            f16.Level = 7;
            f16.Researched = false;
            f16.ResearchTime = 5;
            f16.Size = 1;
            f16.PreferdTempMin = 200;
            f16.PreferdTempMax = 230;
            f16.MinDoneLimit = 50;
            f16.MaxPoints = 600;
            f16.Price = 30.00f;
            f16.SellingPrice = 120.00f;
            f16.Scale = 3f;
            f16.SpecularColor = new Vector3(0, 0, 0);
            f16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            f16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            f16.SpecularPower = 128.0f;
            FoodItems.Add(f16);
           
            
            // id already points one past the last food, because id++ advanced it after the pepper
            // steak took 89. Subtracting 1 makes MaxFoodId 89, so the range 66 to 89 is inclusive
            // at both ends.
            MaxFoodId = id - 1;

            //MISC *************************************
            Misc misc1 = new Misc(0, id++, "Models\\Resources\\coal_bag", "Models\\Resources\\resources", "Coal 1 pack", 1);
            // The first misc item, id 90, sets Amount to 1. Across the coal packs Amount matches
            // the number in the name (1, 10, 50, 100), while the last constructor argument is a
            // separate figure (1, 5, 25, 50).
            misc1.Amount = 1;
            misc1.Scale = 0.5f;
            misc1.Category = 3;
            misc1.IconName = "Textures\\Icons\\icon_misc4";
            misc1.RotX = 1.59f;
            // Among the misc items, only this coal pack and the four caravan and car entries set
            // Researched to true. The rest keep the Misc constructor's default.
            misc1.Researched = true;
            misc1.ResearchTime = 0;
            misc1.SpecularColor = new Vector3(1, 1, 1);
            misc1.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc1.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc1.SpecularPower = 32.0f;
            MiscItems.Add(misc1);


            // This variable and its neighbours build separate objects, so each coal pack keeps its
            // own Amount after being added.
            Misc misc2 = new Misc(0, id++, "Models\\Resources\\coal_bag", "Models\\Resources\\resources", "Coal 10 pack", 5);
            misc2.Amount = 10;
            misc2.Scale = 0.5f;
            misc2.Category = 3;
            misc2.IconName = "Textures\\Icons\\icon_misc4";
            misc2.RotX = 1.59f;
            misc2.SpecularColor = new Vector3(1, 1, 1);
            misc2.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc2.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc2.SpecularPower = 32.0f;
            MiscItems.Add(misc2);

            Misc misc3 = new Misc(0, id++, "Models\\Resources\\coal_bag", "Models\\Resources\\resources", "Coal 50 pack", 25);
            misc3.Amount = 50;
            misc3.Scale = 0.5f;
            misc3.Category = 3;
            misc3.IconName = "Textures\\Icons\\icon_misc4";
            misc3.RotX = 1.59f;
            misc3.SpecularColor = new Vector3(1, 1, 1);
            misc3.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc3.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc3.SpecularPower = 32.0f;
            MiscItems.Add(misc3);

            Misc misc4 = new Misc(0, id++, "Models\\Resources\\coal_bag", "Models\\Resources\\resources", "Coal 100 pack", 50);
            misc4.Amount = 100;
            misc4.Scale = 0.5f;
            misc4.Category = 3;
            misc4.IconName = "Textures\\Icons\\icon_misc4";
            misc4.RotX = 1.59f;
            misc4.SpecularColor = new Vector3(1, 1, 1);
            misc4.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc4.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc4.SpecularPower = 32.0f;
            MiscItems.Add(misc4);


            // The four white-spirit packs use leading argument 1 and Amounts of 1, 10, 50 and 100.
            // The first of them takes the same icon path as the Beefboyz jumper instead of
            // icon_misc4.
            Misc misc5 = new Misc(1, id++, "Models\\Resources\\whitespirit", "Models\\Resources\\resources", "Whitesprit 1dl", 1);
            misc5.Amount = 1;
            misc5.Scale = 0.5f;
            misc5.Category = 3;
            misc5.IconName = "Textures\\Icon";
            misc5.RotX = 1.59f;
            misc5.SpecularColor = new Vector3(1, 1, 1);
            misc5.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc5.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc5.SpecularPower = 32.0f;
            MiscItems.Add(misc5);

            Misc misc6 = new Misc(1, id++, "Models\\Resources\\whitespirit", "Models\\Resources\\resources", "Whitesprit 10dl", 10);
            misc6.Amount = 10;
            misc6.Scale = 0.5f;
            misc6.Category = 3;
            misc6.IconName = "Textures\\Icons\\icon_misc4";
            misc6.RotX = 1.59f;
            misc6.SpecularColor = new Vector3(1, 1, 1);
            misc6.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc6.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc6.SpecularPower = 32.0f;
            MiscItems.Add(misc6);

            Misc misc7 = new Misc(1, id++, "Models\\Resources\\whitespirit", "Models\\Resources\\resources", "Whitesprit 50dl", 50);
            misc7.Amount = 50;
            misc7.Scale = 0.5f;
            misc7.Category = 3;
            misc7.IconName = "Textures\\Icons\\icon_misc4";
            misc7.RotX = 1.59f;
            misc7.SpecularColor = new Vector3(1, 1, 1);
            misc7.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc7.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc7.SpecularPower = 32.0f;
            MiscItems.Add(misc7);

            Misc misc8 = new Misc(1, id++, "Models\\Resources\\whitespirit", "Models\\Resources\\resources", "Whitesprit 100dl", 100);
            misc8.Amount = 100;
            misc8.Scale = 0.5f;
            misc8.Category = 3;
            misc8.IconName = "Textures\\Icons\\icon_misc4";
            misc8.RotX = 1.59f;
            misc8.SpecularColor = new Vector3(1, 1, 1);
            misc8.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc8.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc8.SpecularPower = 32.0f;
            MiscItems.Add(misc8);

            // The water bottles use leading argument 2 and set Level to 4. The misc items before
            // them set no Level.
            Misc misc9 = new Misc(2, id++, "Models\\Resources\\water_bottle", "Models\\Resources\\resources", "Water 1L", 5);
            misc9.Amount = 1;
            misc9.Scale = 0.5f;
            misc9.Category = 3;
            misc9.IconName = "Textures\\Icons\\icon_misc4";
            misc9.RotX = 1.59f;
            misc9.Level = 4;
            misc9.SpecularColor = new Vector3(1, 1, 1);
            misc9.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc9.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc9.SpecularPower = 32.0f;
            MiscItems.Add(misc9);

            Misc misc10 = new Misc(2, id++, "Models\\Resources\\water_bottle", "Models\\Resources\\resources", "Water 10L", 50);
            misc10.Amount = 10;
            misc10.Scale = 0.5f;
            misc10.Category = 3;
            misc10.IconName = "Textures\\Icons\\icon_misc4";
            misc10.RotX = 1.59f;
            misc10.Level = 4;
            misc10.SpecularColor = new Vector3(1, 1, 1);
            misc10.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc10.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc10.SpecularPower = 32.0f;
            MiscItems.Add(misc10);

            Misc misc11 = new Misc(2, id++, "Models\\Resources\\water_bottle", "Models\\Resources\\resources", "Water 50L", 250);
            misc11.Amount = 50;
            misc11.Scale = 0.5f;
            misc11.Category = 3;
            misc11.IconName = "Textures\\Icons\\icon_misc4";
            misc11.RotX = 1.59f;
            misc11.Level = 4;
            misc11.SpecularColor = new Vector3(1, 1, 1);
            misc11.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc11.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc11.SpecularPower = 32.0f;
            MiscItems.Add(misc11);

            Misc misc12 = new Misc(2, id++, "Models\\Resources\\water_bottle", "Models\\Resources\\resources", "Water 100L", 500);
            misc12.Amount = 100;
            misc12.Scale = 0.5f;
            misc12.Category = 3;
            misc12.IconName = "Textures\\Icons\\icon_misc4";
            misc12.RotX = 1.59f;
            misc12.Level = 4;
            misc12.SpecularColor = new Vector3(1, 1, 1);
            misc12.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc12.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc12.SpecularPower = 32.0f;
            MiscItems.Add(misc12);


            // The misc variable numbers do not follow id order. misc16 and misc17 are created here
            // and take ids 102 and 103, before misc13 takes 104.
            Misc misc16 = new Misc(5, id++, "Models\\Tools\\gass", "Models\\Tools\\grill02T", "Gass 5L", 100);
            misc16.Amount = 5;
            misc16.Scale = 0.5f;
            misc16.Category = 3;
            misc16.IconName = "Textures\\Icons\\icon_misc4";
            misc16.RotX = 1.59f;
            misc16.Level = 4;
            misc16.SpecularColor = new Vector3(1, 1, 1);
            misc16.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc16.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc16.SpecularPower = 32.0f;
            MiscItems.Add(misc16);

            Misc misc17 = new Misc(5, id++, "Models\\Tools\\gass", "Models\\Tools\\grill02T", "Gass 10L", 100);
            misc17.Amount = 10;
            misc17.Scale = 0.5f;
            misc17.Category = 3;
            misc17.IconName = "Textures\\Icons\\icon_misc4";
            misc17.RotX = 1.59f;
            misc17.Level = 4;
            misc17.SpecularColor = new Vector3(1, 1, 1);
            misc17.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc17.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc17.SpecularPower = 32.0f;
            MiscItems.Add(misc17);

            //Special items
            Misc misc13 = new Misc(3, id++, "Models\\Resources\\coal_bag", "Textures\\Icons\\icon_misc4", "Queue length + 1", 1000);
            // The queue item, id 104, is the only misc entry with a Description, and it uses Level
            // 1. Its second constructor argument names an icon texture, unlike the model textures
            // used elsewhere.
            misc13.Amount = 1;
            misc13.Description = "Increase queue length by 1.";
            misc13.Scale = 0.5f;
            misc13.Category = 3;
            misc13.IconName = "Textures\\Icons\\icon_misc4";
            misc13.RotX = 1.59f;
            misc13.Level = 1;
            misc13.SpecularColor = new Vector3(1, 1, 1);
            misc13.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc13.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc13.SpecularPower = 32.0f;
            MiscItems.Add(misc13);


            // The caravans and cars use Scale 0.1, the smallest in the catalogue. Each also sets
            // Price to 1000 alongside a last constructor argument of 100.
            Misc misc14 = new Misc(3, id++, "Models\\Misc\\camper01", "Models\\Misc\\tekstur_caravan_1K", "Caravan I", 100);
            misc14.Amount = 1;
            misc14.Scale = 0.1f;
            misc14.Category = 3;
            misc14.IconName = "Textures\\Icons\\icon_misc4";
            misc14.RotX = 1.59f;
            misc14.Researched = true;
            misc14.ResearchTime = 10;
            misc14.Price = 1000;
            misc14.Level = 5;
            misc14.SpecularColor = new Vector3(1, 1, 1);
            misc14.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc14.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc14.SpecularPower = 32.0f;
            MiscItems.Add(misc14);

            // The reused misc14 variable builds a second caravan with id 106. Only this one sets
            // MoveX, to 10.
            misc14 = new Misc(3, id++, "Models\\Misc\\camper02", "Models\\Misc\\carravan_big_tekstur", "Caravan II", 100);
            misc14.Amount = 1;
            misc14.Scale = 0.1f;
            misc14.Category = 3;
            misc14.IconName = "Textures\\Icons\\icon_misc4";
            misc14.RotX = 1.59f;
            misc14.Researched = true;
            misc14.ResearchTime = 10;
            misc14.Price = 1000;
            misc14.Level = 5;
            misc14.MoveX = 10;
            misc14.SpecularColor = new Vector3(1, 1, 1);
            misc14.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc14.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc14.SpecularPower = 32.0f;
            MiscItems.Add(misc14);

            // The cars use leading argument 4, separate from the caravans' 3. This one takes id
            // 107.
            Misc misc15 = new Misc(4, id++, "Models\\Misc\\bil_liten", "Models\\Misc\\bil_liten_tekstur", "Car I", 100);
            misc15.Amount = 1;
            misc15.Scale = 0.1f;
            misc15.Category = 3;
            misc15.IconName = "Textures\\Icons\\icon_misc4";
            misc15.RotX = 1.59f;
            misc15.Researched = true;
            misc15.ResearchTime = 10;
            misc15.Price = 1000;
            misc15.Level = 5;
            misc15.SpecularColor = new Vector3(1, 1, 1);
            misc15.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc15.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc15.SpecularPower = 32.0f;
            MiscItems.Add(misc15);


            // The fancy car is the last entry created, with id 108. The counter ends at 109, which
            // is never read after this call.
            misc15 = new Misc(4, id++, "Models\\Misc\\car_fancy", "Models\\Misc\\nicecar", "Fancy car", 100);
            misc15.Amount = 1;
            misc15.Scale = 0.1f;
            misc15.Category = 3;
            misc15.IconName = "Textures\\Icons\\icon_misc4";
            misc15.RotX = 1.59f;
            misc15.Researched = true;
            misc15.ResearchTime = 10;
            misc15.Price = 1000;
            misc15.Level = 5;
            misc15.SpecularColor = new Vector3(1, 1, 1);
            misc15.AmbientColor = new Vector3(0.5f, 0.5f, 0.5f);
            misc15.DiffuesColor = new Vector3(1.0f, 1.0f, 1.0f);
            misc15.SpecularPower = 32.0f;
            MiscItems.Add(misc15);

        }


        //methods
        public Tool GetToolDataWithID(int id)
        {
            // The scan walks ToolItems in insertion order, which is ascending id order for the
            // entries added in the constructor. A hit on the last tool therefore costs ten
            // comparisons.
            foreach (Tool t in ToolItems)
            {
                // The requested id is compared with each tool's id field, and the first match
                // returns at once. If two tools held the same id, the earlier one in the list
                // would always win.
                if (id == t.id)
                { return t; }
            }

            // Null is returned whenever no tool matches, including for ids given to clothes, foods
            // or misc items. Callers must check for it before using the result.
            return null; //item not found
        }

        /// <summary>
        /// Scans FoodItems in list order and returns the stored Food object itself, not a copy,
        /// because Food is a reference type here. Changes made through the result alter the
        /// catalogue entry.
        /// </summary>
        public Food GetFoodDataWithID(int id)
        {
            foreach (Food t in FoodItems)
            {
                // A match ends the search, so with the current entries looking up 89 compares
                // against all 24 foods before returning.
                if (id == t.id)
                { return t; }
            }

            // Null is returned for any id with no matching food, including ids outside MinFoodId
            // to MaxFoodId. Checking that range first lets a caller skip the scan for ids that
            // cannot match.
            return null; //item not found
        }
    }
}
