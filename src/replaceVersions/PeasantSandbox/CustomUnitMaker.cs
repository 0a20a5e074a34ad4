/*
 * Static helpers that turn copies of game units into new named units with fresh GUIDs, list them
 * in the database and in dico by name, and then set their faction, icon, clothes and riders.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
    public class CustomUnitMaker
    {
        public static Dictionary<string, UnitBlueprint> dico = new Dictionary<string, UnitBlueprint>();

        public static void CreateNewUnit(string name, string baseGuid)
        {
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            // Only the copy is renamed and given a new GUID, so the game unit keeps its own name
            // and GUID.
            UnitBlueprint unit = UnityEngine.Object.Instantiate(database.GetUnitByGUID(new Guid(baseGuid)));
            unit.name = name;
            unit.Entity.Name = name;
            unit.Entity.GUID = Guid.NewGuid();
            database.Units.Add(unit);
            // Dictionary.Add throws if the name is already in dico.
            dico.Add(name, unit);
        }

        public static void AddUnitToFaction(UnitBlueprint unit, Sprite icon, string name, int index)
        {
            unit.Entity.Icon = icon;
            unit.Entity.Name = name;
            LandfallUnitDatabase.GetDatabase().Factions[index].Units.Add(unit);
        }

        public static void SetClothes(List<GameObject> clothes, List<PropItemData> data, UnitBlueprint unit)
        {
            unit.m_props = clothes.ToArray();
            unit.m_propData = data?.ToArray();
        }

        public static void Riders(List<UnitBlueprint> riders, UnitBlueprint unit)
        {
            unit.Riders = riders.ToArray();
        }
    }
}
