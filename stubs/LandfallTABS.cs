// Stand-in for Totally Accurate Battle Simulator, which can't run here: the game's unit database in a plain
// placeholder form, and its part of spawning a unit and of a weapon's hit, with only the members that the mod calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Landfall.TABS.AI.Components;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Landfall.TABS
{
    public class DatabaseEntity
    {
        public string Name;
        public Guid GUID;
        public Sprite Icon;
    }

    public class PropItemData
    {
    }

    public class UnitBlueprint : Object
    {
        public DatabaseEntity Entity = new DatabaseEntity();
        public GameObject RightWeapon;
        public GameObject LeftWeapon;
        public bool holdinigWithTwoHands;
        public bool walkBackwardsWhenInRange;
        public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
        public int forceCost;
        public float health;
        public float maxSizeRandom;
        public float minSizeRandom;
        public string vocalRef;
        public string deathRef;
        public float balanceMultiplier;
        public float balanceForceMultiplier;
        public float movementSpeedMuiltiplier;
        public GameObject[] m_props;
        public PropItemData[] m_propData;
        public UnitBlueprint[] Riders = new UnitBlueprint[0];
        public GameObject UnitBase;
        public float targetingPriorityMultiplier;
        public bool excludeFromWinCondition;

        internal override Object Copy()
        {
            UnitBlueprint copy = (UnitBlueprint)base.Copy();
            copy.Entity = new DatabaseEntity() { Name = Entity.Name, GUID = Entity.GUID, Icon = Entity.Icon };
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject Spawn(Vector3 position)
        {
            GameObject unitObject = UnitBase != null ? Instantiate(UnitBase) : new GameObject(Entity.Name);
            unitObject.name = Entity.Name;
            unitObject.transform.position = position;
            Unit unit = unitObject.AddComponent<Unit>();
            unit.unitBlueprint = this;
            unit.data = new DataHandler() { head = new GameObject("Head") };
            unit.data.head.transform.parent = unitObject.transform;
            unit.data.head.transform.position = position + new Vector3(0f, 1f, 0f);
            foreach(GameObject weapon in new List<GameObject>() { RightWeapon, LeftWeapon }.Where(weapon => weapon != null))
            {
                SpawnWeapon(unitObject, weapon);
            }
            foreach(GameObject child in objectsToSpawnAsChildren)
            {
                SpawnChild(unitObject, child);
            }
            foreach(UnitBlueprint rider in Riders)
            {
                rider.Spawn(position).transform.parent = unitObject.transform;
            }
            return unitObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnWeapon(GameObject unitObject, GameObject weapon)
        {
            return AddChild(unitObject, weapon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnChild(GameObject unitObject, GameObject prefab)
        {
            return AddChild(unitObject, prefab);
        }

        private static GameObject AddChild(GameObject unitObject, GameObject prefab)
        {
            GameObject instance = Instantiate(prefab);
            instance.transform.parent = unitObject.transform;
            instance.transform.position = unitObject.transform.position;
            return instance;
        }
    }

    public class DataHandler
    {
        public GameObject head;
    }

    public class Unit : MonoBehaviour
    {
        public UnitBlueprint unitBlueprint;
        public DataHandler data;
    }

    public abstract class AttackEffect : MonoBehaviour
    {
        public abstract void DoEffect(GameObject target);
    }

    public class Weapon : MonoBehaviour
    {
        public float maxRange;
        public float internalCooldown;
        public AttackEffect[] attackEffects = new AttackEffect[0];
        public SpawnUnitOnHit projectile;

        public GameObject Hit(GameObject target)
        {
            foreach(AttackEffect effect in attackEffects)
            {
                effect.DoEffect(target);
            }
            return projectile?.SpawnUnit(projectile.unitToSpawn, transform.parent.GetComponent<Unit>(), target.transform.position);
        }
    }

    public class SpawnUnitOnHit : MonoBehaviour
    {
        public UnitBlueprint unitToSpawn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnUnit(UnitBlueprint unit, Unit firingUnit, Vector3 position)
        {
            return unit.Spawn(position);
        }
    }

    public class Faction
    {
        public DatabaseEntity Entity = new DatabaseEntity();
        public List<UnitBlueprint> Units = new List<UnitBlueprint>();
    }

    public class LandfallUnitDatabase
    {
        private const string SnakeGuid = "ed36ab6e-c396-4272-ae65-bf852ff75fce";

        private static readonly List<string> unitGuids = new List<string>()
        {
            "e255e083-7421-4353-9fbd-48435bf6e396", SnakeGuid, "418e995d-524a-440f-8a35-3112b85f3965",
            "02e63eb6-a1eb-4c34-80f7-e0c33a2bd974", "10e7d506-2f85-42da-9f45-c0935229dcf1", "1a06b119-fdf8-4f75-9b8d-e384db2bca41",
            "1b84ab54-725b-495f-8b4e-2fd28eab3b14", "3b783180-e117-45ff-933e-5a3094cc5113", "611c3096-69e7-47f0-92af-6c0c08e64cb2",
            "6311a5fa-8a01-42b6-828b-e9dc62e4f7c6", "65225bcb-db8c-42d7-ab71-c7f8199e1e09", "84cc2daa-9b57-4108-84fd-2f5465bb251c",
            "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978", "8f4d6831-f796-4bbe-b681-3bed18cfddc5", "8f70b9ae-dc45-47c5-954e-22a415c747df",
            "a358721a-7086-4a2c-b027-2db952214b2e", "a7765c3d-b154-4fee-9ce9-8fdb80a5700e", "acf22d38-c3c6-4461-8cd4-92f80aec8bf1",
            "bcd1c815-9329-4f4e-876d-5a16c523b207", "bd8472cd-5c2f-43c3-a8d1-e5400512255d", "c0c16c86-6f99-440e-9279-7a4aa6c3cbd4",
            "d1d75ab7-409f-4c39-b391-732529e1ff33", "d5283af5-4292-480c-b6d1-d6b3e6689a24", "d82622ba-592b-4662-b96c-3c80c4983c01",
            "eaedc2bf-462a-4383-b74d-4224addd8660", "f1336a63-fe02-410e-93d5-582788be64f4", "f6434166-9ef4-4dd4-83af-3b991d99cee7",
            "fab949d9-af69-4bb0-be55-8452318c4fc4"
        };

        private static readonly LandfallUnitDatabase database = new LandfallUnitDatabase();

        public List<Faction> Factions = Enumerable.Range(0, 9).Select(index => new Faction() { Entity = new DatabaseEntity() { Name = "Faction " + index } }).ToList();
        public List<UnitBlueprint> Units = new List<UnitBlueprint>();
        public List<GameObject> Weapons = Prefabs("Weapon", 53);
        public List<GameObject> CombatMoves = Prefabs("Move", 28);
        public List<GameObject> UnitBases = Prefabs("Unit Base", 8);
        public List<GameObject> Clothes = Prefabs("Clothes", 208);

        private LandfallUnitDatabase()
        {
            foreach(GameObject prefab in Weapons)
            {
                Weapon weapon = prefab.AddComponent<Weapon>();
                weapon.maxRange = 2f;
                weapon.internalCooldown = 1f;
            }
            foreach(string guid in unitGuids)
            {
                string name = guid == SnakeGuid ? "Snake" : "Unit " + guid.Substring(0, 8);
                Units.Add(new UnitBlueprint()
                {
                    name = name,
                    Entity = new DatabaseEntity() { Name = name, GUID = new Guid(guid), Icon = new Sprite() { name = name + " Icon" } },
                    health = 100f + 10f * Units.Count
                });
            }
            GetUnitByGUID(new Guid(SnakeGuid)).UnitBase = new GameObject("Snake Base");
            GetUnitByGUID(new Guid(SnakeGuid)).UnitBase.AddComponent<KillAfterSeconds>();
            Weapons[11].GetComponent<Weapon>().projectile = new GameObject("Projectile 11").AddComponent<SpawnUnitOnHit>();
            Weapons[11].GetComponent<Weapon>().projectile.unitToSpawn = Units[0];
        }

        public static LandfallUnitDatabase GetDatabase()
        {
            return database;
        }

        public UnitBlueprint GetUnitByGUID(Guid guid)
        {
            return Units.Find(unit => unit.Entity.GUID == guid);
        }

        private static List<GameObject> Prefabs(string name, int count)
        {
            return Enumerable.Range(0, count).Select(index => new GameObject(name + " " + index)).ToList();
        }
    }
}

namespace Landfall.TABS.AI.Components
{
    public class KillAfterSeconds : MonoBehaviour
    {
    }
}
