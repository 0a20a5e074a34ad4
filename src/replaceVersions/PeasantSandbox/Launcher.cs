/*
 * On Awake, builds the custom units and gives each one its stats, keyed by its GUID, from the
 * database's prefab lists. Only after that does it patch the spawn methods with every Harmony
 * class in this assembly.
 */
using HarmonyLib;
using UnityEngine;

namespace Landfall.TABS
{
    public class Launcher : MonoBehaviour
    {
        private void Awake()
        {
            UnitMakerHelper.SetupCustomUnits();
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            foreach(UnitBlueprint unit in CustomUnitMaker.dico.Values)
            {
                UnitMakerHelper.NewUnitStats(unit.Entity.GUID.ToString(), unit, database.Weapons, database.CombatMoves, database.UnitBases, database.Clothes, database);
            }
            new Harmony("peasantsandbox").PatchAll(typeof(Launcher).Assembly);
        }
    }
}
