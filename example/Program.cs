/*
 * Console host for the mod. It first adds a Launcher to a new GameObject, whose Awake sets up the
 * custom units and the Harmony patches, and only after that looks up or spawns any unit. With no
 * arguments it prints every faction that has units, along with each unit's stats and parts. Each
 * argument is resolved first as a custom unit name in CustomUnitMaker.dico, then as a GUID in the
 * database. A resolved unit is spawned at the origin, its parts are listed, and each of its
 * weapons hits a target unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS.AI.Components;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Landfall.TABS
{
    public class Program
    {
        public static void Main(string[] args)
        {
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            new GameObject("Peasant Sandbox").AddComponent<Launcher>();
            if(args.Length == 0)
            {
                PrintUnitPicker(database);
            }
            foreach(string arg in args)
            {
                // A name in dico wins over a GUID. Text that is neither a known name nor a valid
                // GUID gives null and is reported, and so does a GUID that matches no unit.
                UnitBlueprint unit = CustomUnitMaker.dico.TryGetValue(arg, out UnitBlueprint custom) ? custom : Guid.TryParse(arg, out Guid guid) ? database.GetUnitByGUID(guid) : null;
                if(unit == null)
                {
                    Console.WriteLine($"No unit is called {arg}");
                    continue;
                }
                SpawnAndHit(unit, database);
            }
        }

        public static void PrintUnitPicker(LandfallUnitDatabase database)
        {
            // Index keeps the faction's position in Factions even when empty factions are skipped,
            // so the printed number is the one AddUnitToFaction takes.
            for(int index = 0; index < database.Factions.Count; index++)
            {
                Faction faction = database.Factions[index];
                if(faction.Units.Count == 0)
                {
                    continue;
                }
                Console.WriteLine($"Faction {index}: {faction.Entity.Name} ({faction.Units.Count} units)");
                foreach(UnitBlueprint unit in faction.Units)
                {
                    Console.WriteLine($"  {unit.Entity.Name}: cost {unit.forceCost}, health {unit.health}, icon {unit.Entity.Icon.name}");
                    Console.WriteLine($"    weapons: {Names(unit.RightWeapon)}, {Names(unit.LeftWeapon)}");
                    Console.WriteLine($"    combat moves: {Names(unit.objectsToSpawnAsChildren)}");
                    Console.WriteLine($"    clothes: {Names(unit.m_props)}");
                    Console.WriteLine($"    riders: {Names(unit.Riders)}");
                    Console.WriteLine($"    unit base: {Names(unit.UnitBase)}");
                }
            }
        }

        public static void SpawnAndHit(UnitBlueprint blueprint, LandfallUnitDatabase database)
        {
            GameObject unitObject = blueprint.Spawn(new Vector3(0f, 0f, 0f));
            Console.WriteLine($"{blueprint.Entity.Name} spawns at {unitObject.transform.position}");
            // Spawn parents the head under the unit object, so the head is left out here; what
            // remains are weapons, combat moves and riders.
            List<GameObject> children = unitObject.transform.Cast<Transform>().Select(child => child.gameObject).Where(child => child != unitObject.GetComponent<Unit>().data.head).ToList();
            List<Weapon> weapons = children.Select(child => child.GetComponent<Weapon>()).Where(weapon => weapon != null).ToList();
            foreach(Weapon weapon in weapons)
            {
                Console.WriteLine($"  weapon {weapon.gameObject.name}: scale {weapon.transform.localScale}, range {weapon.maxRange}, cooldown {weapon.internalCooldown}, attack effects: {(weapon.attackEffects.Length == 0 ? "none" : string.Join(", ", weapon.attackEffects.Select(effect => effect.GetType().Name)))}");
            }
            Console.WriteLine($"  combat moves: {Names(children.Where(child => child.GetComponent<Weapon>() == null && child.GetComponent<Unit>() == null).ToArray())}");
            Console.WriteLine($"  riders: {Names(children.Where(child => child.GetComponent<Unit>() != null).ToArray())}");
            KillAfterSeconds killAfterSeconds = unitObject.GetComponent<KillAfterSeconds>();
            Console.WriteLine($"  KillAfterSeconds: {(killAfterSeconds == null ? "none" : killAfterSeconds.enabled ? "on" : "off")}");
            // The target is the first database unit, placed at x = 10. A weapon carrying
            // BlinkDagger moves the spawned unit to the target, so the last line then prints (10,
            // 0, 0) instead of (0, 0, 0).
            GameObject target = database.Units[0].Spawn(new Vector3(10f, 0f, 0f));
            foreach(Weapon weapon in weapons)
            {
                GameObject spawned = weapon.Hit(target);
                Console.WriteLine($"  {weapon.gameObject.name} hits {target.name} at {target.transform.position}" + (spawned == null ? "" : $"; its projectile spawns {spawned.name}"));
            }
            Console.WriteLine($"  {blueprint.Entity.Name} stands at {unitObject.transform.position}");
        }

        /// <summary>
        /// A null or empty array prints none, and so does each null item. A single null weapon
        /// passed alone becomes a one-item array, so it also prints none.
        /// </summary>
        public static string Names(params Object[] objects)
        {
            return objects == null || objects.Length == 0 ? "none" : string.Join(", ", objects.Select(item => item == null ? "none" : item.name));
        }
    }
}
