/*
 * Harmony hooks that route each spawn step of a blueprint through UnitMakerHelper, keyed by the
 * blueprint's GUID string. Postfixes edit a weapon or child instance once it exists and run
 * after-spawn events on a whole unit. A prefix lets the unit that a projectile spawns be swapped,
 * based on the firing unit's blueprint.
 */
using HarmonyLib;
using UnityEngine;

namespace Landfall.TABS
{
    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.SpawnWeapon))]
    public static class SpawnWeaponPatch
    {
        public static void Postfix(UnitBlueprint __instance, GameObject __result)
        {
            UnitMakerHelper.EditUnitWeapon(__instance.Entity.GUID.ToString(), __result, __instance, LandfallUnitDatabase.GetDatabase());
        }
    }

    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.SpawnChild))]
    public static class SpawnCombatMovePatch
    {
        /// <summary>
        /// Harmony fills unitObject by matching SpawnChild's parameter name, and __result is the
        /// spawned instance rather than the prefab.
        /// </summary>
        public static void Postfix(UnitBlueprint __instance, GameObject unitObject, GameObject __result)
        {
            UnitMakerHelper.EditUnitCombatMove(__instance.Entity.GUID.ToString(), __result, __instance, unitObject, LandfallUnitDatabase.GetDatabase());
        }
    }

    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.Spawn))]
    public static class SpawnUnitPatch
    {
        public static void Postfix(UnitBlueprint __instance, GameObject __result)
        {
            UnitMakerHelper.EventsAfterSpawn(__result, __instance, __instance.Entity.GUID.ToString());
        }
    }

    [HarmonyPatch(typeof(SpawnUnitOnHit), nameof(SpawnUnitOnHit.SpawnUnit))]
    public static class ProjectileUnitPatch
    {
        /// <summary>
        /// Because the parameter is ref, the blueprint returned by EditProjectileUnitType is the
        /// one SpawnUnit goes on to spawn.
        /// </summary>
        public static void Prefix(ref UnitBlueprint unit, Unit firingUnit)
        {
            UnitBlueprint parentUnit = firingUnit.unitBlueprint;
            unit = UnitMakerHelper.EditProjectileUnitType(unit, unit.Entity.GUID.ToString(), parentUnit.Entity.GUID.ToString(), parentUnit, LandfallUnitDatabase.GetDatabase());
        }
    }
}
