/*
 * Sets up a group of custom units: their stats, equipment, faction placement and changes made
 * after spawning, each unit found only by comparing its display name with string literals.
 * SetupCustomUnits renames two database factions and calls CustomUnitMaker.CreateNewUnit once per
 * custom name, with a base unit GUID. NewUnitStats then overwrites the matching blueprint's fields
 * and registers it through AddUnitToFaction. EditUnitWeapon, EventsAfterSpawn and
 * EditUnitCombatMove adjust the spawned weapon, unit and move objects, and EditProjectileUnitType
 * chooses which blueprint a parent unit spawns. The static slaveGuid connects two of them:
 * NewUnitStats writes it for the Peasant, and EditProjectileUnitType reads it for a Peasant
 * Barracks parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using UnityEngine;
using Landfall.TABS.AI.Components;


namespace Landfall.TABS
{
    /// <summary>
    /// All members are static, so every caller shares one slaveGuid. Each method tests the name
    /// with a chain of separate if statements, not else-if, so every test runs on every call. The
    /// names within a method are all different and no branch renames the unit, so at most one
    /// branch acts. A name that matches none leaves the inputs as they were. The comparison is C#
    /// string equality, which is case-sensitive and exact.
    /// </summary>
    public class UnitMakerHelper
    {
        /// <summary>
        /// Overwrites chosen fields of the blueprint whose name matches a branch and leaves every
        /// other field at its incoming value. Each branch except Pirate Ship Rider then calls
        /// AddUnitToFaction with the icon of another database unit, found by a fixed GUID. The
        /// lists are read at fixed positions, so each must hold more entries than the highest index
        /// used: 53 weapons for weapons[52], 28 combat moves for combatMoves[27], 8 unit bases for
        /// unitBases[7] and 208 clothes for clothes[207]. Otherwise the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void NewUnitStats(string id, UnitBlueprint unit, List<GameObject> weapons, List<GameObject> combatMoves, List<GameObject> unitBases, List<GameObject> clothes, LandfallUnitDatabase database)
        {
            // One one-handed weapon and a single spawned child move. EditUnitWeapon's branch for
            // this same name shrinks that weapon to 0.3 scale, cuts its range to 0.8 times and
            // adds a BlinkDagger.
            if(unit.Entity.Name == "Peasant Blink Dagger")
            {
                unit.RightWeapon = weapons[17];
                unit.holdinigWithTwoHands = false;
                unit.walkBackwardsWhenInRange = false;
                // A new array replaces whatever children the base unit carried; it does not add to
                // them. Every branch that sets objectsToSpawnAsChildren follows this pattern, so
                // the listed moves are the unit's whole set.
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0]
                }.ToArray();
                unit.forceCost = 350;
                unit.health = 150;
                // This branch gives a spread from 1 to 1.2. Several other branches set the two
                // bounds almost equal, such as 1.25 and 1.251, which keeps the size close to
                // fixed.
                unit.maxSizeRandom = 1.2f;
                unit.minSizeRandom = 1f;
                // The vocal and death references are passed on as plain category/name strings.
                // Nothing in this method checks that they resolve to anything.
                unit.vocalRef = "Farmer Attack Vocals/Farmer";
                unit.deathRef = "Farmer Death Vocals/Farmer";
                // The result of GetUnitByGUID is used for Entity.Icon with no null check, so the
                // GUID has to name a unit that is in the database. The unit's own name is passed
                // as the display name. The final 7 is the value most peasant branches pass; the
                // pirate branches pass 6.
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name,7);
            }
            // Puts weapons[50] in both hands and pairs balanceMultiplier 1000 with
            // balanceForceMultiplier 5. Only this branch and Pirate Swordsman set
            // balanceForceMultiplier.
            if(unit.Entity.Name == "Peasant God")
            {
                unit.RightWeapon = weapons[50];
                unit.LeftWeapon = weapons[50];
                unit.holdinigWithTwoHands = false;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.balanceForceMultiplier = 5;
                unit.forceCost = 18000;
                unit.health = 14000;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                // The array keeps the list's order, so the children are stored as combat moves 6,
                // 24, 2, 9, 12 and 20, in that order.
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[6],
                    combatMoves[24],
                    combatMoves[2],
                    combatMoves[9],
                    combatMoves[12],
                    combatMoves[20]
                }.ToArray();
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("eaedc2bf-462a-4383-b74d-4224addd8660")).Entity.Icon, unit.Entity.Name, 7);
            }
            // A size held between 1.25 and 1.251 with movement speed doubled. Peasant Apprentice
            // and Chaos Peasant repeat the same size and speed settings.
            if(unit.Entity.Name == "Peasant King Assistant")
            {
                unit.RightWeapon = weapons[33];
                unit.maxSizeRandom = 1.251f;
                unit.minSizeRandom = 1.25f;
                unit.movementSpeedMuiltiplier = 2f;
                unit.holdinigWithTwoHands = true;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 8000;
                unit.health = 10000;
                unit.vocalRef = "Viking Attack Vocals/Jarl";
                unit.deathRef = "Viking Death Vocals/Jarl";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[24],
                    combatMoves[20],
                    combatMoves[4]
                }.ToArray();
                // SetClothes receives the clothing objects as a list, with null as its second
                // argument, as every SetClothes call in this method does. clothes[180] is also in
                // the Samurai Grandmaster set.
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[76],
                    clothes[75],
                    clothes[74],
                    clothes[73],
                    clothes[180],
                    clothes[77]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("84cc2daa-9b57-4108-84fd-2f5465bb251c")).Entity.Icon, unit.Entity.Name,7);
            }
            // Unlike the peasant branches, this one passes 8 to AddUnitToFaction. Chaos Peasant
            // and Star Platinum pass 8 as well.
            if(unit.Entity.Name == "Samurai Grandmaster")
            {
                unit.RightWeapon = weapons[45];
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 5000;
                unit.health = 6000;
                unit.maxSizeRandom = 1.71f;
                unit.minSizeRandom = 1f;
                unit.vocalRef = "Dynasty Attack Vocals/Samurai";
                unit.deathRef = "Dynasty Death Vocals/Samurai";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[12],
                    combatMoves[0],
                    combatMoves[20]
                }.ToArray();
                // Twelve clothing objects, the largest set in this method. The list's order is the
                // order SetClothes receives them in.
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[136],
                    clothes[138],
                    clothes[137],
                    clothes[159],
                    clothes[152],
                    clothes[161],
                    clothes[160],
                    clothes[180],
                    clothes[140],
                    clothes[141],
                    clothes[142],
                    clothes[143]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d5283af5-4292-480c-b6d1-d6b3e6689a24")).Entity.Icon, unit.Entity.Name,8);
            }
            // Peasant King gets its icon from the same GUID as Peasant, Peasant Giant, Dark
            // Peasant, Star Platinum and Blunderbuss. Changing that database unit's icon changes
            // all six.
            if(unit.Entity.Name == "Peasant King")
            {
                unit.forceCost = 9500;
                unit.health = 7000;
                unit.maxSizeRandom = 1.71f;
                unit.minSizeRandom = 1.2f;
                unit.vocalRef = "Ancient Attack Vocals/Zeus";
                unit.deathRef = "Ancient Death Vocals/Zeus";
                unit.balanceMultiplier = 1000;
                unit.walkBackwardsWhenInRange = false;
                unit.RightWeapon = weapons[50];
                unit.LeftWeapon = weapons[50];
                // combatMoves[12] appears four times, so the array holds combatMoves[6] followed
                // by four references to one move object.
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[6],
                    combatMoves[12],
                    combatMoves[12],
                    combatMoves[12],
                    combatMoves[12],
                }.ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[73],
                    clothes[29],
                    clothes[30],
                    clothes[36],
                    clothes[81]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name,7);
            }
            // Carries two different weapons and, unlike most branches, walks backwards when in
            // range. Blunderbuss, Pirate Slave and Pirate Drunk are the other branches that set
            // this to true.
            if(unit.Entity.Name == "Peasant Soldier")
            {
                unit.forceCost = 1000;
                unit.health = 650;
                unit.balanceMultiplier = 1000;
                unit.walkBackwardsWhenInRange = true;
                unit.RightWeapon = weapons[16];
                unit.LeftWeapon = weapons[17];
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[129],
                    clothes[130],
                    clothes[118]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("c0c16c86-6f99-440e-9279-7a4aa6c3cbd4")).Entity.Icon, unit.Entity.Name,7);
            }
            // Along with configuring the base peasant, this branch stores the unit's GUID in
            // slaveGuid. EditProjectileUnitType returns that blueprint for a Peasant Barracks
            // parent, so the Barracks swap relies on this branch having run first.
            if(unit.Entity.Name == "Peasant")
            {
                slaveGuid = unit.Entity.GUID;
                unit.forceCost = 20;
                unit.walkBackwardsWhenInRange = false;
                // Clearing m_props and RightWeapon means the plain peasant spawns without the
                // props and right-hand weapon of the unit it was created from.
                unit.m_props = null;
                unit.RightWeapon = null;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name,7);
            }
            // The only branch that passes 3 as the final AddUnitToFaction argument. It uses the
            // same icon GUID as Peasant Shield.
            if(unit.Entity.Name == "Fan Shield")
            {
                unit.forceCost = 150;
                unit.walkBackwardsWhenInRange = false;
                unit.RightWeapon = weapons[20];
                unit.LeftWeapon = weapons[40];
                unit.vocalRef = "Ancient Attack Vocals/Shield bearer";
                unit.deathRef = "Ancient Death Vocals/Shield bearer";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("f1336a63-fe02-410e-93d5-582788be64f4")).Entity.Icon, unit.Entity.Name, 3);
            }
            // weapons[13] on the right and weapons[8] on the left. Its moves combatMoves[0] and
            // combatMoves[12] also appear in Samurai Grandmaster's set.
            if(unit.Entity.Name == "Peasant Apprentice")
            {
                unit.RightWeapon = weapons[13];
                unit.LeftWeapon = weapons[8];
                unit.maxSizeRandom = 1.251f;
                unit.minSizeRandom = 1.25f;
                unit.movementSpeedMuiltiplier = 2f;
                unit.holdinigWithTwoHands = false;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 1250;
                unit.health = 500;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0],
                    combatMoves[12],
                    combatMoves[5]
                }.ToArray();
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("65225bcb-db8c-42d7-ab71-c7f8199e1e09")).Entity.Icon, unit.Entity.Name, 7);
            }
            // Size held between 2 and 2.051. Both hands use weapons[50], which Peasant God,
            // Peasant King and Star Platinum's right hand also use.
            if(unit.Entity.Name == "Peasant Giant")
            {
                unit.forceCost = 3000;
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = weapons[50];
                unit.LeftWeapon = weapons[50];
                unit.maxSizeRandom = 2.051f;
                unit.minSizeRandom = 2f;
                unit.health = 1200;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
            }
            // The foot units from here to Peasant Potion Thrower share one pattern: cost, no
            // backing away, a grip setting, one or two weapons, health, vocal strings and a
            // faction call with a borrowed icon. Thief and Squire both use weapons[17], and
            // EditUnitWeapon scales them differently, to 0.36 and 1.08.
            if(unit.Entity.Name == "Peasant Thief")
            {
                unit.forceCost = 50;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[17];
                unit.health = 10;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Peasant Squire")
            {
                unit.forceCost = 90;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[17];
                unit.health = 120;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
            }
            // weapons[21] held with two hands, with the highest health among these small foot
            // units (1200, equal to Peasant Shield).
            if(unit.Entity.Name == "Peasant Spear")
            {
                unit.forceCost = 150;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[21];
                unit.health = 1200;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("02e63eb6-a1eb-4c34-80f7-e0c33a2bd974")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Peasant Shield")
            {
                unit.forceCost = 100;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[20];
                unit.health = 1200;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("f1336a63-fe02-410e-93d5-582788be64f4")).Entity.Icon, unit.Entity.Name, 7);
            }
            // Apple Thrower and Sickle use the same icon GUID. Peasant Ship and Peasant
            // Wheelbarrow look up this name in CustomUnitMaker.dico for their riders, so the name
            // must stay as written.
            if(unit.Entity.Name == "Peasant Apple Thrower")
            {
                unit.forceCost = 150;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[51];
                unit.health = 20;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Peasant Halberd")
            {
                unit.forceCost = 350;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[42];
                unit.health = 350;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1b84ab54-725b-495f-8b4e-2fd28eab3b14")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Peasant Sickle")
            {
                unit.forceCost = 160;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[10];
                unit.health = 100;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
            }
            // weapons[13] in both hands. EditUnitWeapon resets this weapon's scale to 1 and then
            // multiplies it by 1.2.
            if(unit.Entity.Name == "Snake Trainer")
            {
                unit.forceCost = 300;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[13];
                unit.LeftWeapon = weapons[13];
                unit.health = 130;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
            }
            // Peasant Ship and Peasant War Mammoth use this name as a rider key. EditUnitWeapon
            // triples this weapon's range.
            if(unit.Entity.Name == "Peasant Archer")
            {
                unit.forceCost = 130;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[14];
                unit.health = 35;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("10e7d506-2f85-42da-9f45-c0935229dcf1")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Peasant Potion Thrower")
            {
                unit.forceCost = 130;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[9];
                unit.LeftWeapon = weapons[8];
                unit.health = 30;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).Entity.Icon, unit.Entity.Name, 7);
            }
            // 50000 is the highest forceCost in this method. combatMoves[27] is listed four times
            // among nine children, and weapons[18] is held in both hands.
            if(unit.Entity.Name == "Chaos Peasant")
            {
                unit.RightWeapon = weapons[18];
                unit.LeftWeapon = weapons[18];
                unit.maxSizeRandom = 1.251f;
                unit.minSizeRandom = 1.25f;
                unit.movementSpeedMuiltiplier = 2f;
                unit.holdinigWithTwoHands = false;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 50000;
                unit.health = 15000;
                unit.vocalRef = "Viking Attack Vocals/Jarl";
                unit.deathRef = "Viking Death Vocals/Jarl";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[24],
                    combatMoves[20],
                    combatMoves[4],
                    combatMoves[27],
                    combatMoves[27],
                    combatMoves[27],
                    combatMoves[27],
                    combatMoves[18],
                    combatMoves[19]
                }.ToArray();
                // Uses the same icon GUID as Peasant Potion Thrower, with 8 as the final argument.
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).Entity.Icon, unit.Entity.Name, 8);
            }
            // Sets only the barracks' own stats and weapons[11] in both hands. The units it spawns
            // are changed by EditProjectileUnitType, which returns the Peasant blueprint when the
            // parent's name is Peasant Barracks.
            if(unit.Entity.Name == "Peasant Barracks")
            {
                unit.forceCost = 2500;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[11];
                unit.LeftWeapon = weapons[11];
                unit.health = 3000;
                unit.vocalRef = "Farmer Attack Vocals/Scarecrow";
                unit.deathRef = "Farmer Death Vocals/Scarecrow";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("6311a5fa-8a01-42b6-828b-e9dc62e4f7c6")).Entity.Icon, unit.Entity.Name, 7);
            }
            // The id test skips this branch when id equals the GUID that SetupCustomUnits uses as
            // the base for Snake and Peasent Fire Snake. A blueprint that arrives with that id
            // keeps its original values. EventsAfterSpawn applies the same test.
            if(unit.Entity.Name == "Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
            {
                unit.forceCost = 200;
                // Copies the targeting priority from the base unit that most custom units here are
                // created from, and the vocals from the snake base unit, so these follow the
                // database values.
                unit.targetingPriorityMultiplier = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).targetingPriorityMultiplier;
                unit.vocalRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).vocalRef;
                unit.deathRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).deathRef;
                unit.excludeFromWinCondition = false;
                unit.maxSizeRandom = 2.71f;
                unit.minSizeRandom = 2.7f;
                // Health is scaled, not set: a base health of 100 becomes 150. The multiplication
                // acts on the stored value, so running this branch twice on one blueprint would
                // give 225.
                unit.health *= 1.5f;
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("418e995d-524a-440f-8a35-3112b85f3965")).Entity.Icon, unit.Entity.Name, 7);
            }
            // weapons[4] in both hands and a fixed 1.2 size. EditUnitWeapon scales each of these
            // weapons to zero and multiplies its range by 1.7.
            if(unit.Entity.Name == "Dark Peasant")
            {
                unit.forceCost = 10000;
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = weapons[4];
                unit.LeftWeapon = weapons[4];
                unit.maxSizeRandom = 1.2f;
                unit.minSizeRandom = 1.2f;
                unit.health = 10000;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
            }
            // The pirate branches pass 6 as the final argument. This one uses the same icon GUID
            // as Thief, Squire and Snake Trainer.
            if(unit.Entity.Name == "Pirate Pawn")
            {
                unit.forceCost = 200;
                unit.walkBackwardsWhenInRange = false;
                unit.holdinigWithTwoHands = false;
                unit.RightWeapon = weapons[6];
                unit.LeftWeapon = weapons[13];
                unit.health = 400;
                unit.vocalRef = "Viking Attack Vocals/Jarl";
                unit.deathRef = "Viking Death Vocals/Jarl";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 6);
            }
            // Movement speed 3, with weapons[50] on the right and weapons[26] on the left.
            if(unit.Entity.Name == "Star Platinum")
            {
                unit.forceCost = 10000;
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = weapons[50];
                unit.LeftWeapon = weapons[26];
                unit.maxSizeRandom = 1.251f;
                unit.movementSpeedMuiltiplier = 3f;
                unit.minSizeRandom = 1.2f;
                // Multiplies the existing health instead of assigning it. A base health of 100
                // would become 120000, so the result depends entirely on the value the blueprint
                // arrived with.
                unit.health *= 1200;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 8);
            }
            // Backs away when in range. EditUnitWeapon gives its weapon a 2.4 cooldown and 1.5
            // times the range.
            if(unit.Entity.Name == "Blunderbuss")
            {
                unit.forceCost = 1000;
                unit.walkBackwardsWhenInRange = true;
                unit.RightWeapon = weapons[49];
                unit.holdinigWithTwoHands = true;
                unit.maxSizeRandom = 1.251f;
                unit.minSizeRandom = 1.2f;
                unit.health = 120;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 6);
            }
            // clothes[196] to clothes[198] also appear on Pirate Captain and Pirate Ship Rider.
            if(unit.Entity.Name == "Pirate Swordsman")
            {
                unit.RightWeapon = weapons[34];
                unit.holdinigWithTwoHands = true;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.balanceForceMultiplier = 5;
                unit.forceCost = 200;
                unit.health = 400;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0]
                }.ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[196],
                    clothes[197],
                    clothes[198]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d82622ba-592b-4662-b96c-3c80c4983c01")).Entity.Icon, unit.Entity.Name, 6);
            }
            // The same weapons[52] as Pirate Ship Rider, held one-handed in both hands, with
            // movement speed set to exactly 1.
            if(unit.Entity.Name == "Pirate Paddler")
            {
                unit.RightWeapon = weapons[52];
                unit.LeftWeapon = weapons[52];
                unit.movementSpeedMuiltiplier = 1f;
                unit.holdinigWithTwoHands = false;
                unit.walkBackwardsWhenInRange = false;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 300;
                unit.health = 300;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[18]
                }.ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[198]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 6);
            }
            // Both hands are emptied, the size is held near 0.7 and forceCost is 10, the lowest in
            // this method. Pirate Ship uses this name twice as a rider key.
            if(unit.Entity.Name == "Pirate Slave")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.walkBackwardsWhenInRange = true;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 10;
                unit.health = 50;
                unit.maxSizeRandom = 0.71f;
                unit.minSizeRandom = 0.7f;
                unit.vocalRef = "Viking Attack Vocals/Jarl";
                unit.deathRef = "Viking Death Vocals/Jarl";
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[207],
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f70b9ae-dc45-47c5-954e-22a415c747df")).Entity.Icon, unit.Entity.Name, 6);
            }
            if(unit.Entity.Name == "Pirate Slapper")
            {
                unit.forceCost = 300;
                unit.health = 200;
                unit.holdinigWithTwoHands = false;
                unit.vocalRef = "Ancient Attack Vocals/Minotaur";
                unit.deathRef = "Ancient Death Vocals/Minotaur";
                unit.balanceMultiplier = 1000;
                unit.walkBackwardsWhenInRange = false;
                unit.RightWeapon = weapons[26];
                // Converting an empty list gives an empty array, so this unit keeps no spawned
                // children at all.
                unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[198],
                    clothes[196],
                    clothes[177],
                    clothes[195],
                    clothes[205]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("fab949d9-af69-4bb0-be55-8452318c4fc4")).Entity.Icon, unit.Entity.Name, 6);
            }
            // The vocals are read from the unit whose GUID also supplies the icons of Pirate Pawn,
            // Thief, Squire and Snake Trainer, rather than written as strings.
            if(unit.Entity.Name == "Pirate Drunk")
            {
                unit.forceCost = 300;
                unit.health = 650;
                unit.balanceMultiplier = 1000;
                unit.walkBackwardsWhenInRange = true;
                unit.LeftWeapon = weapons[9];
                unit.RightWeapon = weapons[9];
                unit.vocalRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).vocalRef;
                unit.deathRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).deathRef;
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[52],
                    clothes[206],
                    clothes[195]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 6);
            }
            // Riders receives blueprints fetched from CustomUnitMaker.dico by name, and repeats
            // are allowed: here three Pirate Ship Rider entries and two Pirate Slave entries. The
            // lookups run before any of the ship's own fields are set, so those names need to be
            // reachable in dico when this branch runs.
            if(unit.Entity.Name == "Pirate Ship")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Pirate Ship Rider"],
                    CustomUnitMaker.dico["Pirate Ship Rider"],
                    CustomUnitMaker.dico["Pirate Ship Rider"],
                    CustomUnitMaker.dico["Pirate Slave"],
                    CustomUnitMaker.dico["Pirate Slave"]
                }, unit);
                unit.forceCost = 800;
                // The body is replaced by unitBases[7], which Peasant Ship also uses.
                unit.UnitBase = unitBases[7];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = null;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bcd1c815-9329-4f4e-876d-5a16c523b207")).Entity.Icon, unit.Entity.Name, 6);
            }
            // Riders are two apple throwers, an archer and two peasants. It uses the same base and
            // icon GUID as Pirate Ship but passes 7 instead of 6.
            if(unit.Entity.Name == "Peasant Ship")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant Apple Thrower"],
                    CustomUnitMaker.dico["Peasant Archer"],
                    CustomUnitMaker.dico["Peasant Apple Thrower"],
                    CustomUnitMaker.dico["Peasant"],
                    CustomUnitMaker.dico["Peasant"]
                }, unit);
                unit.forceCost = 800;
                unit.UnitBase = unitBases[7];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = null;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bcd1c815-9329-4f4e-876d-5a16c523b207")).Entity.Icon, unit.Entity.Name, 7);
            }
            // One Peasant Archer rider on unitBases[1], the base that Peasant Horse also uses.
            // Both also use the same icon GUID.
            if(unit.Entity.Name == "Peasant War Mammoth")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant Archer"]
                }, unit);
                unit.forceCost = 2700;
                unit.UnitBase = unitBases[1];
                unit.walkBackwardsWhenInRange = false;
                unit.movementSpeedMuiltiplier = 1;
                unit.m_props = null;
                unit.RightWeapon = null;
                unit.health = 3000;
                unit.vocalRef = "Tribal Attack Vocals/Mammoth";
                unit.deathRef = "Tribal Death Vocals/Mammoth";
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[21]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bd8472cd-5c2f-43c3-a8d1-e5400512255d")).Entity.Icon, unit.Entity.Name, 7);
            }
            // Three riders on unitBases[3], with movement speed 3.
            if(unit.Entity.Name == "Peasant Wheelbarrow")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant"],
                    CustomUnitMaker.dico["Peasant Apple Thrower"],
                    CustomUnitMaker.dico["Peasant Apple Thrower"]
                }, unit);
                unit.forceCost = 700;
                unit.UnitBase = unitBases[3];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.health = 300;
                unit.RightWeapon = null;
                unit.movementSpeedMuiltiplier = 3;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
            }
            // A single Peasant Squire rider. The size is held between 0.6 and 0.71.
            if(unit.Entity.Name == "Peasant Horse")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant Squire"]
                }, unit);
                unit.forceCost = 500;
                unit.UnitBase = unitBases[1];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = null;
                unit.health = 400;
                unit.maxSizeRandom = 0.71f;
                unit.movementSpeedMuiltiplier = 3;
                unit.minSizeRandom = 0.6f;
                unit.vocalRef = "Tribal Attack Vocals/Mammoth";
                unit.deathRef = "Tribal Death Vocals/Mammoth";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bd8472cd-5c2f-43c3-a8d1-e5400512255d")).Entity.Icon, unit.Entity.Name, 7);
            }
            // One Peasant rider on unitBases[4], armed with weapons[18], the same weapon Chaos
            // Peasant holds in both hands. EditUnitWeapon gives it 4 times the range and a 2
            // cooldown.
            if(unit.Entity.Name == "Peasant Catapult")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant"]
                }, unit);
                unit.forceCost = 2050;
                unit.UnitBase = unitBases[4];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = weapons[18];
                unit.movementSpeedMuiltiplier = 3f;
                unit.health = 400;
                unit.vocalRef = "Medieval Attack Vocals/Catapult";
                unit.deathRef = "Medieval Death Vocals/Catapult";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("f6434166-9ef4-4dd4-83af-3b991d99cee7")).Entity.Icon, unit.Entity.Name, 7);
            }
            // unitBases[5] with weapons[25]. EditUnitWeapon gives it 5 times the range and a 3
            // cooldown.
            if(unit.Entity.Name == "Peasant Ballista")
            {
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Peasant"]
                }, unit);
                unit.forceCost = 1750;
                unit.UnitBase = unitBases[5];
                unit.walkBackwardsWhenInRange = false;
                unit.m_props = null;
                unit.RightWeapon = weapons[25];
                unit.health = 300;
                unit.movementSpeedMuiltiplier = 3;
                unit.vocalRef = "Ancient Attack Vocals/Ballista";
                unit.deathRef = "Ancient Death Vocals/Ballista";
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a358721a-7086-4a2c-b027-2db952214b2e")).Entity.Icon, unit.Entity.Name, 7);
            }
            if(unit.Entity.Name == "Pirate Captain")
            {
                unit.forceCost = 1000;
                // Copies the same targeting priority as the Snake branch, from the base GUID used
                // by most custom units.
                unit.targetingPriorityMultiplier = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).targetingPriorityMultiplier;
                unit.vocalRef = "Misc Attack Vocals/Peasant";
                unit.deathRef = "Misc Death Vocals/Peasant";
                unit.maxSizeRandom = 1.7f;
                unit.minSizeRandom = 1.6f;
                unit.excludeFromWinCondition = false;
                unit.RightWeapon = weapons[19];
                // Health is multiplied: a base health of 100 would become 90000.
                unit.health *= 900;
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0]
                }.ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[100],
                    clothes[195],
                    clothes[198],
                    clothes[196],
                    clothes[197],
                    clothes[90]
                }, null, unit);
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d1d75ab7-409f-4c39-b391-732529e1ff33")).Entity.Icon, unit.Entity.Name, 6);
            }
            // The only branch that neither calls AddUnitToFaction nor sets forceCost, so this
            // method never adds the rider to a faction. It is reached through the Pirate Ship's
            // rider list.
            if(unit.Entity.Name == "Pirate Ship Rider")
            {
                unit.RightWeapon = weapons[52];
                unit.holdinigWithTwoHands = true;
                unit.walkBackwardsWhenInRange = false;
                unit.health = 150;
                unit.vocalRef = "Viking Attack Vocals/Headbutter";
                unit.deathRef = "Viking Death Vocals/Headbutter";
                unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[4]
                }.ToArray();
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[196],
                    clothes[195],
                    clothes[198],
                    clothes[197]
                }, null, unit);
            }
        }

        /// <summary>
        /// Acts on the spawned GameObject, not the blueprint. For Snake units that pass the id
        /// test, it disables the KillAfterSeconds component. GetComponent gives null when the
        /// component is missing, so the spawned object must carry one or setting enabled throws.
        /// </summary>
        public static void EventsAfterSpawn(GameObject unitObject, UnitBlueprint unit, string id)
        {
            if(unit.Entity.Name == "Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
            {
                unitObject.GetComponent<KillAfterSeconds>().enabled = false;
            }
        }

        /// <summary>
        /// Adjusts one spawned weapon object for the unit's name. It rescales the transform,
        /// multiplies Weapon.maxRange, sets Weapon.internalCooldown, sometimes adds a BlinkDagger,
        /// and rebuilds Weapon.attackEffects. Every GetComponent&lt;Weapon&gt;() result is used
        /// with no null check, so the weapon object must carry a Weapon component. The multipliers
        /// act on the current values, so calling this twice on one object compounds them: a range
        /// of 2 doubled twice becomes 8.
        /// </summary>
        public static void EditUnitWeapon(string id, GameObject weapon, UnitBlueprint unit, LandfallUnitDatabase database)
        {
            if(unit.Entity.Name == "Pirate Slave Captor")
            {
                // Pirate Slave Captor has no branch in NewUnitStats. Only its weapon size changes
                // here, to a tenth on each axis.
                weapon.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            }
            if(unit.Entity.Name == "Hay Basher")
            {
                // Stretches the weapon to 4 by 2 by 4 and doubles its range, so a maxRange of 3
                // becomes 6.
                weapon.transform.localScale = new Vector3(4f, 2f, 4f);
                weapon.GetComponent<Weapon>().maxRange *= 2f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Blinker Master")
            {
                // Dividing by 1.5 shrinks every axis: a scale of 1 becomes about 0.667. The range
                // then grows fivefold.
                weapon.transform.localScale /= 1.5f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
                weapon.GetComponent<Weapon>().maxRange *= 5f;
                // The BlinkDagger is added before attackEffects is rebuilt from
                // GetComponents<AttackEffect>(). If BlinkDagger is an AttackEffect it ends up in
                // the array; swapping these two steps would leave it out.
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Shouter")
            {
                // Multiplying by zero collapses the weapon to zero size on every axis, while its
                // range still grows by 2.5.
                weapon.transform.localScale *= 0;
                weapon.GetComponent<Weapon>().maxRange *= 2.5f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Peasant Blink Dagger")
            {
                // Shortens the range to 80 percent (5 becomes 4) before the BlinkDagger is
                // attached. The refresh after it picks up the new component.
                weapon.GetComponent<Weapon>().maxRange *= 0.8f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
                weapon.AddComponent<BlinkDagger>();
                weapon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Samurai Grandmaster")
            {
                // A non-uniform 1 by 1.9 by 3 scale with a 0.4 cooldown, followed by the same
                // add-then-refresh order for BlinkDagger.
                weapon.transform.localScale = new Vector3(1f, 1.9f, 3f);
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant God")
            {
                // Dividing by 2.5 leaves 40 percent of the size: a scale of 1 becomes 0.4.
                weapon.transform.localScale /= 2.5f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant King Assistant")
            {
                weapon.transform.localScale /= 1.5f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant King")
            {
                // Halves the scale, adds a BlinkDagger and shifts the weapon before the attack
                // effects are rebuilt.
                weapon.transform.localScale /= 2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.AddComponent<BlinkDagger>();
                // Transform.Translate works in the object's own space by default, so this moves
                // the weapon one unit along its local backward (-z) axis from where it currently
                // sits.
                weapon.transform.Translate(Vector3.back);
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Soldier")
            {
                // A uniform 1.2 enlargement with a half-second cooldown. The Apprentice branch
                // below applies the same values.
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Peasant Apprentice")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Peasant Thief")
            {
                // Sets the scale to 0.3 and then multiplies it by 1.2, giving 0.36 on each axis.
                // The Squire, Spear, Shield and Snake Trainer branches use the same
                // set-then-multiply order: 0.9 becomes 1.08 and 1 becomes 1.2.
                weapon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Squire")
            {
                weapon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.6f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Spear")
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                weapon.transform.localScale *= 1.2f;
                // Range grows by 1.2, so 4 becomes 4.8, with a 1 second cooldown.
                weapon.GetComponent<Weapon>().maxRange *= 1.2f;
                weapon.GetComponent<Weapon>().internalCooldown = 1f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Shield")
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.8f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Snake Trainer")
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.8f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Apple Thrower")
            {
                weapon.transform.localScale *= 1.2f;
                // Doubles the range with a 0.4 cooldown, after enlarging the existing scale by
                // 1.2.
                weapon.GetComponent<Weapon>().maxRange *= 2f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Sickle")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
                weapon.GetComponent<Weapon>().maxRange *= 1f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Peasant Archer")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                // Triples the range: a maxRange of 10 becomes 30.
                weapon.GetComponent<Weapon>().maxRange *= 3f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.6f;
            }
            if(unit.Entity.Name == "Peasant Halberd")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.transform.localScale = new Vector3(0.8f, 1.5f, 0.8f);
                // Range grows by 1.6, so 2.5 becomes 4, with a half-second cooldown.
                weapon.GetComponent<Weapon>().maxRange *= 1.6f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Peasant Potion Thrower")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                // Range grows fourfold with a half-second cooldown. No component is added first,
                // so the attackEffects refresh sees the same components either way.
                weapon.GetComponent<Weapon>().maxRange *= 4f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Chaos Peasant")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.transform.localScale = new Vector3(2f, 2f, 2f);
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                // Range grows eightfold and the internal cooldown is set to zero.
                weapon.GetComponent<Weapon>().maxRange *= 8f;
                weapon.GetComponent<Weapon>().internalCooldown = 0f;
            }
            if(unit.Entity.Name == "Peasant Barracks")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                // Shrinks the barracks' weapons to 0.01 on each axis while multiplying their range
                // by 8.
                weapon.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
                weapon.GetComponent<Weapon>().maxRange *= 8f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
            if(unit.Entity.Name == "Pirate Pawn")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
            }
            if(unit.Entity.Name == "Star Platinum")
            {
                // Enlarges the weapon by 1.2 and sets a 0.4 cooldown. Star Platinum holds two
                // different weapons, and each one gets these same settings.
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
                weapon.GetComponent<Weapon>().maxRange *= 1f;
            }
            if(unit.Entity.Name == "Blunderbuss")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                weapon.GetComponent<Weapon>().maxRange *= 1.5f;
                // A 2.4 cooldown and 1.5 times the range.
                weapon.GetComponent<Weapon>().internalCooldown = 2.4f;
            }
            if(unit.Entity.Name == "Dark Peasant")
            {
                weapon.transform.localScale *= 1.2f;
                // A zero scale on every axis, with 1.7 times the range and a 0.4 cooldown.
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);
                weapon.GetComponent<Weapon>().maxRange *= 1.7f;
                weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
            }
            if(unit.Entity.Name == "Peasant Ballista")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 5f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                // 3 is the longest internalCooldown set in this method, together with 5 times the
                // range.
                weapon.GetComponent<Weapon>().internalCooldown = 3f;
            }
            if(unit.Entity.Name == "Peasant Catapult")
            {
                weapon.transform.localScale *= 1.2f;
                weapon.GetComponent<Weapon>().maxRange *= 4f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                // Four times the range with a 2 cooldown.
                weapon.GetComponent<Weapon>().internalCooldown = 2f;
            }
            if(unit.Entity.Name == "Peasant")
            {
                // The plain peasant's weapon reaches 80 percent of its range, with a 1 second
                // cooldown.
                weapon.GetComponent<Weapon>().maxRange *= 0.8f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                weapon.GetComponent<Weapon>().internalCooldown = 1f;
            }
            if(unit.Entity.Name == "Fan Shield")
            {
                // Range grows by 1.9, for example 2 becomes 3.8, with a half-second cooldown.
                weapon.GetComponent<Weapon>().maxRange *= 1.9f;
                weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
                weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
            }
        }

        /// <summary>
        /// Renames two factions on the database returned by GetDatabase(), so Factions needs at
        /// least eight entries. It then calls CreateNewUnit once per custom name, with the GUID of
        /// the unit it starts from. These names are the exact strings the other methods compare
        /// against, so renaming a unit means changing every matching branch too.
        /// </summary>
        public static void SetupCustomUnits()
        {
            // The pirate branches of NewUnitStats pass 6 and most peasant branches pass 7 to
            // AddUnitToFaction, the same two indices renamed here.
            LandfallUnitDatabase.GetDatabase().Factions[6].Entity.Name = "Pirates (FAN MADE)";
            LandfallUnitDatabase.GetDatabase().Factions[7].Entity.Name = "Peasant Rebellion";
            // Every unit from here to Peasant Barracks, except Peasent Fire Snake, uses the same
            // base GUID. It is the one whose targeting priority the Snake and Pirate Captain
            // branches copy.
            CustomUnitMaker.CreateNewUnit("Pirate Pawn", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Slapper", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Paddler", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Slave", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Swordsman", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Captain", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Drunk", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Slave Captor", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Ship", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Pirate Ship Rider", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Blink Dagger", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant King", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant King Assistant", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Samurai Grandmaster", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant God", "e255e083-7421-4353-9fbd-48435bf6e396");
            // Peasent Fire Snake and Snake use the GUID that the Snake test in NewUnitStats and
            // EventsAfterSpawn compares id against.
            CustomUnitMaker.CreateNewUnit("Peasent Fire Snake", "ed36ab6e-c396-4272-ae65-bf852ff75fce");
            CustomUnitMaker.CreateNewUnit("Peasant Soldier", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Apprentice", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Giant", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Thief", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Squire", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Spear", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Shield", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Snake Trainer", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Apple Thrower", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Sickle", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Archer", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Potion Thrower", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Chaos Peasant", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Peasant Barracks", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Snake", "ed36ab6e-c396-4272-ae65-bf852ff75fce");
            // The remaining units use the GUID whose icon the Snake branch borrows.
            CustomUnitMaker.CreateNewUnit("Star Platinum", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Blunderbuss", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Ship", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant War Mammoth", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Horse", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Wheelbarrow", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Dark Peasant", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Catapult", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Ballista", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Peasant Halberd", "418e995d-524a-440f-8a35-3112b85f3965");
            CustomUnitMaker.CreateNewUnit("Fan Shield", "418e995d-524a-440f-8a35-3112b85f3965");
        }

        /// <summary>
        /// Returns the blueprint to spawn in place of unit, based on the parent's name. A Summoner
        /// parent gets a random database unit, a Peasant Barracks parent gets the blueprint stored
        /// in slaveGuid, and any other parent gets unit back unchanged. new Guid throws
        /// FormatException when parentId is not a valid GUID string. The parent lookup is used with
        /// no null check.
        /// </summary>
        public static UnitBlueprint EditProjectileUnitType(UnitBlueprint unit, string id, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
        {
            if(database.GetUnitByGUID(new Guid(parentId)).Entity.Name == "Summoner")
            {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so with 60
                // units the index falls between 0 and 59.
                int rndm = UnityEngine.Random.Range(0, database.Units.Count);
                // Draws again while the index is 46 or 52, so those two positions of Units are
                // never returned. Index 0 can always be drawn when Units is not empty, so the loop
                // ends.
                while(rndm == 46 || rndm == 52)
                {
                    rndm = UnityEngine.Random.Range(0, database.Units.Count);
                }
                return database.Units[rndm];
            }
            if (database.GetUnitByGUID(new Guid(parentId)).Entity.Name == "Peasant Barracks")
            {
                // slaveGuid is set only by NewUnitStats's Peasant branch. Until that branch has
                // run, there is no stored Peasant GUID for this lookup.
                return database.GetUnitByGUID(slaveGuid);
            }
            return unit;
        }

        /// <summary>
        /// For a unit named Fire Snake that passes the same id test as Snake, this moves the combat
        /// move object to the world position of the unit's head. That position is read through the
        /// Unit component's data.head and copied once, when the call is made. unitObject must carry
        /// a Unit component for the lookup to succeed.
        /// </summary>
        public static void EditUnitCombatMove(string id, GameObject move, UnitBlueprint unit, GameObject unitObject, LandfallUnitDatabase database)
        {
            if(unit.Entity.Name == "Fire Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
            {
                move.transform.position = unitObject.GetComponent<Unit>().data.head.transform.position;
            }
        }

        /// <summary>
        /// Written by NewUnitStats for the Peasant and read by EditProjectileUnitType for a Peasant
        /// Barracks parent. Being static, it holds the most recent Peasant GUID, and a second
        /// Peasant blueprint would overwrite it.
        /// </summary>
        private static Guid slaveGuid;
    }
}
