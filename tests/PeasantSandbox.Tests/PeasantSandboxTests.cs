/*
 * xUnit tests that run the mod against the Landfall.TABS unit database. A static constructor adds
 * the Launcher once, so the custom units and Harmony patches exist before any test runs, and every
 * test shares the one static database and dico. The tests check the faction and unit setup, then
 * what the spawn hooks change: weapon instances, where a combat move is placed, the Snake's
 * KillAfterSeconds, BlinkDagger, and the unit a projectile spawns.
 */
using System;
using System.Linq;
using Landfall.TABS.AI.Components;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Landfall.TABS
{
    public class PeasantSandboxTests
    {
        private const string SnakeGuid = "ed36ab6e-c396-4272-ae65-bf852ff75fce";
        private static readonly Vector3 origin = new Vector3(0f, 0f, 0f);
        private static readonly LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();

        /// <summary>
        /// xUnit builds a new class instance for each test, so using a static constructor keeps
        /// Launcher.Awake to a single run.
        /// </summary>
        static PeasantSandboxTests()
        {
            new GameObject("Peasant Sandbox").AddComponent<Launcher>();
        }

        [Fact]
        public void LoadingRenamesTwoFactionsAndCopiesFortyThreeUnitsUnderNewGuids()
        {
            Assert.Equal("Pirates (FAN MADE)", database.Factions[6].Entity.Name);
            Assert.Equal("Peasant Rebellion", database.Factions[7].Entity.Name);
            Assert.Equal(43, CustomUnitMaker.dico.Count);
            UnitBlueprint gameUnit = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396"));
            UnitBlueprint king = CustomUnitMaker.dico["Peasant King"];
            Assert.Equal("Peasant King", king.Entity.Name);
            Assert.NotEqual(gameUnit.Entity.GUID, king.Entity.GUID);
            Assert.Same(king, database.GetUnitByGUID(king.Entity.GUID));
            Assert.Equal("Unit e255e083", gameUnit.Entity.Name);
        }

        [Fact]
        public void EachNewUnitGetsItsStatsAndStandsInItsFaction()
        {
            // These counts add up to 40, so 3 of the 43 new units stand in no faction.
            Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 9, 27, 3 }, database.Factions.Select(faction => faction.Units.Count));
            UnitBlueprint king = CustomUnitMaker.dico["Peasant King"];
            Assert.Contains(king, database.Factions[7].Units);
            Assert.Equal(9500, king.forceCost);
            Assert.Equal(7000f, king.health);
            Assert.Same(database.Weapons[50], king.LeftWeapon);
            Assert.Equal(new[] { database.Clothes[73], database.Clothes[29], database.Clothes[30], database.Clothes[36], database.Clothes[81] }, king.m_props);
            Assert.Same(database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, king.Entity.Icon);
            UnitBlueprint ship = CustomUnitMaker.dico["Pirate Ship"];
            Assert.Equal(new[] { "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Slave", "Pirate Slave" }, ship.Riders.Select(rider => rider.Entity.Name));
            Assert.Same(database.UnitBases[7], ship.UnitBase);
            UnitBlueprint gameSnake = database.GetUnitByGUID(new Guid(SnakeGuid));
            // The game Snake, second in the database list, has 110 health, so the mod's Snake is
            // checked for 165.
            Assert.Equal(gameSnake.health * 1.5f, CustomUnitMaker.dico["Snake"].health);
            Assert.Equal(0, gameSnake.forceCost);
        }

        [Fact]
        public void SpawnedWeaponsAreEditedOnTheInstanceOnly()
        {
            // Because of this first spawn, the second spawn is a repeat. Its weapons still show a
            // single BlinkDagger and half scale, so the edits start from the prefab each time
            // instead of stacking.
            CustomUnitMaker.dico["Peasant King"].Spawn(origin);
            Weapon[] weapons = Weapons(CustomUnitMaker.dico["Peasant King"].Spawn(origin));
            Assert.Equal(2, weapons.Length);
            Assert.All(weapons, weapon => Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), weapon.transform.localScale));
            Assert.All(weapons, weapon => Assert.IsType<BlinkDagger>(Assert.Single(weapon.attackEffects)));
            Assert.Equal(new Vector3(1f, 1f, 1f), database.Weapons[50].transform.localScale);
            Assert.Empty(database.Weapons[50].GetComponents<AttackEffect>());
        }

        [Fact]
        public void SpawnedCombatMovesPassThroughTheCombatMoveHook()
        {
            UnitBlueprint fireSnake = Object.Instantiate(database.GetUnitByGUID(new Guid(SnakeGuid)));
            fireSnake.Entity.Name = "Fire Snake";
            fireSnake.Entity.GUID = Guid.NewGuid();
            fireSnake.objectsToSpawnAsChildren = new[] { database.CombatMoves[3] };
            GameObject unitObject = fireSnake.Spawn(origin);
            // AddChild places the move at the unit's origin, so finding it at the head's (0, 1, 0)
            // shows that the combat move hook moved it.
            Transform move = unitObject.transform.Cast<Transform>().Single(child => child.gameObject.name == "Move 3");
            Assert.Equal(unitObject.GetComponent<Unit>().data.head.transform.position, move.position);
        }

        [Fact]
        public void OnlyTheModsSnakeLosesItsKillAfterSeconds()
        {
            // The KillAfterSeconds comes from the Snake Base that is copied at spawn, and only the
            // mod's Snake turns it off.
            Assert.False(CustomUnitMaker.dico["Snake"].Spawn(origin).GetComponent<KillAfterSeconds>().enabled);
            Assert.True(database.GetUnitByGUID(new Guid(SnakeGuid)).Spawn(origin).GetComponent<KillAfterSeconds>().enabled);
        }

        [Fact]
        public void BlinkDaggerMovesItsWielderToTheTargetItHits()
        {
            GameObject target = database.Units[0].Spawn(new Vector3(10f, 0f, 0f));
            GameObject blinker = CustomUnitMaker.dico["Peasant Blink Dagger"].Spawn(origin);
            Assert.Single(Weapons(blinker)).Hit(target);
            // The blinker ends at the target's (10, 0, 0). The soldier's weapons carry no blink,
            // so the soldier stays at the origin.
            Assert.Equal(target.transform.position, blinker.transform.position);
            GameObject soldier = CustomUnitMaker.dico["Peasant Soldier"].Spawn(origin);
            Assert.All(Weapons(soldier), weapon => weapon.Hit(target));
            Assert.Equal(origin, soldier.transform.position);
        }

        [Fact]
        public void BarracksProjectilesSpawnTheModsPeasantAndOthersSpawnWhatTheyHold()
        {
            GameObject target = database.Units[0].Spawn(new Vector3(10f, 0f, 0f));
            GameObject peasant = Weapons(CustomUnitMaker.dico["Peasant Barracks"].Spawn(origin))[0].Hit(target);
            Assert.Same(CustomUnitMaker.dico["Peasant"], peasant.GetComponent<Unit>().unitBlueprint);
            Assert.Equal(target.transform.position, peasant.transform.position);
            // This is a copy of a game unit holding Weapons[11], whose projectile spawns Units[0].
            // It shows that a unit from outside the mod keeps the blueprint its projectile holds.
            UnitBlueprint holder = Object.Instantiate(database.Units[2]);
            holder.RightWeapon = database.Weapons[11];
            GameObject spawned = Assert.Single(Weapons(holder.Spawn(origin))).Hit(target);
            Assert.Same(database.Weapons[11].GetComponent<Weapon>().projectile.unitToSpawn, spawned.GetComponent<Unit>().unitBlueprint);
        }

        /// <summary>
        /// Returns the direct children that have a Weapon component, which leaves out the head,
        /// combat moves and riders.
        /// </summary>
        private static Weapon[] Weapons(GameObject unitObject)
        {
            return unitObject.transform.Cast<Transform>().Select(child => child.GetComponent<Weapon>()).Where(weapon => weapon != null).ToArray();
        }
    }
}
