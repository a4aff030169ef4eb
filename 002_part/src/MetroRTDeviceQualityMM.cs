/*
 * Supplies one fixed set of device quality settings by overriding base-class hooks with constant
 * values. It also exposes eight per-level tables that map material names to an eFolderQuality.
 * Each table property builds its Dictionary on the first read, stores it in its cached field and
 * returns that same instance on later reads, so the Add calls run once per table for as long as
 * the field stays set. Within every table, names ending in _LM map to XLarge and all other names,
 * including the shared pickups_coins entry, map to Large. No property reads another, so they can
 * be read in any order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every member is a read-only override. Each returns either a literal or a table that its getter
/// builds once and then keeps in a cached field.
/// </summary>
public class MetroRTDeviceQualityMM : BaseDeviceQuality
    {
        /// <summary>
        /// All five folder-quality hooks for the character and board parts return Large, so this
        /// profile picks the same folder size for body, lightmap, deck, trucks and wheels. Changing
        /// one line here changes only that part.
        /// </summary>
        protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
        protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
        protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
        protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
        protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

        /// <summary>
        /// Returns 0.033 on every read. The flag on the next line is false, so this profile does
        /// not opt into the fast diff setting.
        /// </summary>
        protected override float _MultiplayerSyncRate { get { return 0.033f; } }
        protected override bool _MultiplayerDiffFast { get { return false; } }

        /// <summary>
        /// Uses Unity's SkinQuality enum. The remote value allows two bone influences per vertex,
        /// while the non-remote value below allows four, so remote skinning does less work per
        /// vertex.
        /// </summary>
        protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone2; } }

        /// <summary>
        /// Bone4 is the highest fixed bone count in SkinQuality, so non-remote characters here are
        /// skinned at full per-vertex bone weighting.
        /// </summary>
        protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }

        /// <summary>
        /// Low-resolution level variants are off and the extra group is on; these two flags are
        /// independent constants and neither is read by this class.
        /// </summary>
        protected override bool _HasLowresLevels { get { return false; } }
        protected override bool _HasExtraGroup { get { return true;  } }

        /// <summary>
        /// Specular on the ground is on and the fast player diffuse path is off, so both choices
        /// lean toward the richer shading option their names describe.
        /// </summary>
        protected override bool _GroundHasSpecular { get { return true;  } }
        protected override bool _PlayerDiffuseFast { get { return false; } }

        /// <summary>
        /// Spark, blood and advanced shadow effects are all enabled; each is a separate constant,
        /// so one can be turned off without touching the others.
        /// </summary>
        protected override bool _SparkEffect { get { return true; } }
        protected override bool _BloodEffect { get { return true; } }
        protected override bool _AdvanceShadow { get { return true; } }
        /// <summary>
        /// Both of these flags return false; the value 30 on the next property is still returned as
        /// a plain constant whatever these two flags say.
        /// </summary>
        protected override bool _HasKamcord { get { return false; } }
        protected override bool _HasDefaultKamcordOn { get { return false; } }
        protected override uint _KamcordFPS { get { return 30; } }

        /// <summary>
        /// Returns 60 for the game frame-rate hook on every read.
        /// </summary>
        protected override int _GameFPS { get { return 60; } }

        /// <summary>
        /// New York table: 20 entries in total, 14 non-lightmap names at Large and 6 lightmap names
        /// at XLarge.
        /// </summary>
        public override Dictionary<string, MaterialQuality> NewYorkQuality
        {
            get
            {
                // Lazy initialisation: the table is built only while the cached field is null, so
                // the first reader pays for the 20 allocations and every later reader gets the
                // same Dictionary back. Because that instance is shared, any caller that adds,
                // removes or replaces an entry changes what all later readers see.
                if(m_cachedNewYorkQuality == null)
                {
                    // The field is assigned before any Add runs. The default string comparer is
                    // used, so lookups are ordinal and case-sensitive: "NewYork_Props_LM" would
                    // not match "newyork_props_LM".
                    m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

                    // Dictionary.Add throws ArgumentException for a key already present, so every
                    // key within one table must be unique. A repeated name would make the first
                    // read throw, and because the field is already set, later reads would return
                    // the partly filled table.
                    m_cachedNewYorkQuality.Add("newyork_alpha",                          new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",             new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_buildings_shops",                new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",          new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",           new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_graffitisalpha",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_ground_tiles",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_metro",                          new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_props",                          new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_ramps",                          new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_road",                           new MaterialQuality(eFolderQuality.Large));
                    m_cachedNewYorkQuality.Add("newyork_sky",                            new MaterialQuality(eFolderQuality.Large));

                    // pickups_coins is added to all eight tables. This is allowed because each
                    // table is its own Dictionary, and each table gets its own MaterialQuality
                    // instance for it.
                    m_cachedNewYorkQuality.Add("pickups_coins",                          new MaterialQuality(eFolderQuality.Large));

                    // Billboards come after the coin entry, but Dictionary lookup is by key, so
                    // this position has no effect on what a reader finds.
                    m_cachedNewYorkQuality.Add("newyork_billboards",                     new MaterialQuality(eFolderQuality.Large));

                    //LM
                    m_cachedNewYorkQuality.Add("newyork_props_LM",               new MaterialQuality(eFolderQuality.XLarge));
                    // Lightmap entries use XLarge rather than the Large used by the rest of this
                    // table; the same split holds in every table below.
                    m_cachedNewYorkQuality.Add("newyork_buildings01_LM",         new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedNewYorkQuality.Add("newyork_buildings02_LM",         new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedNewYorkQuality.Add("newyork_buildings03_LM",         new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedNewYorkQuality.Add("newyork_ground_LM",              new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedNewYorkQuality.Add("newyork_road_LM",                new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the cached reference itself, not a copy.
                return m_cachedNewYorkQuality;
            }
        }

        /// <summary>
        /// Army base table: 15 entries, 12 at Large and 3 lightmap names at XLarge. It uses the
        /// same null-check caching as the New York table.
        /// </summary>
        public override Dictionary<string, MaterialQuality> ArmyBaseQuality
        {
            get
            {
                // Built only on the first read; later reads skip straight to the return.
                if(m_cachedArmyBaseQuality == null)
                {
                    m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedArmyBaseQuality.Add("armybase_alpha",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_billboards",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_buildingbrick",                new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_concrete01",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_concrete02",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_concrete03",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_flare",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_ground",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_plane",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_props",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedArmyBaseQuality.Add("armybase_sky",                          new MaterialQuality(eFolderQuality.Large));
                    // This table has its own coin entry, separate from the one in the New York
                    // table.
                    m_cachedArmyBaseQuality.Add("pickups_coins",                         new MaterialQuality(eFolderQuality.Large));

                    // Only alpha, ground and props have lightmap names here. A lookup for a name
                    // such as "armybase_plane_LM" finds nothing: the indexer throws
                    // KeyNotFoundException, while TryGetValue returns false.
                    m_cachedArmyBaseQuality.Add("armybase_alpha_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedArmyBaseQuality.Add("armybase_ground_LM",            new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedArmyBaseQuality.Add("armybase_props_LM",             new MaterialQuality(eFolderQuality.XLarge));
                }

                // The same instance is returned on every read while the field is non-null.
                return m_cachedArmyBaseQuality;
            }
        }

        /// <summary>
        /// Log resort table: 15 entries, 11 at Large and 4 lightmap names at XLarge.
        /// </summary>
        public override  Dictionary<string, MaterialQuality> LogResortQuality
        {
            get
            {
                // Same lazy pattern: the Add calls below run only when the cached field is null.
                if(m_cachedLogResortQuality == null)
                {
                    m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedLogResortQuality.Add("logresort_alpha",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_buildings_01",               new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_buildings_02",               new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_billboards",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_groundtile_01",              new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_groundtile_02",              new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_groundtile_03",              new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_groundtile_ends",            new MaterialQuality(eFolderQuality.Large));
                    // The narrower spacing is layout only; the key is exactly "logresort_ramps".
                    m_cachedLogResortQuality.Add("logresort_ramps",                    new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("logresort_sky",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedLogResortQuality.Add("pickups_coins",                        new MaterialQuality(eFolderQuality.Large));

                    // Some lightmap keys pair with a non-lightmap key, for example logresort_ramps
                    // and logresort_ramps_LM. Both can sit in one table because the _LM suffix
                    // makes them distinct keys with different quality values.
                    m_cachedLogResortQuality.Add("logresort_ground_LM",            new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedLogResortQuality.Add("logresort_buildings_01_LM",      new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedLogResortQuality.Add("logresort_buildings_02_LM",      new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedLogResortQuality.Add("logresort_ramps_LM",             new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the shared cached table.
                return m_cachedLogResortQuality;
            }
        }

        /// <summary>
        /// Campus table: 13 entries, 9 at Large and 4 lightmap names at XLarge.
        /// </summary>
        public override Dictionary<string, MaterialQuality> CampusQuality
        {
            get
            {
                // The table is built once and kept in the cached field for later reads.
                if(m_cachedCampusQuality == null)
                {
                    m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedCampusQuality.Add("campus_alpha",                            new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_billboards",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_buildings",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_buildings02",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_ground",                           new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_ground02",                         new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_props",                            new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("campus_sky",                              new MaterialQuality(eFolderQuality.Large));
                    m_cachedCampusQuality.Add("pickups_coins",                           new MaterialQuality(eFolderQuality.Large));

                    // campus_buildings_LM is a single lightmap key, while the non-lightmap names
                    // split buildings into campus_buildings and campus_buildings02. Keys are
                    // matched exactly, so campus_buildings02_LM is not present.
                    m_cachedCampusQuality.Add("campus_alpha_LM",                 new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedCampusQuality.Add("campus_ground_LM",                new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedCampusQuality.Add("campus_buildings_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedCampusQuality.Add("campus_props_LM",                 new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the same instance each time the cached field is set.
                return m_cachedCampusQuality;
            }
        }

        /// <summary>
        /// Ghost town table: 13 entries, 10 at Large and 3 lightmap names at XLarge.
        /// </summary>
        public override Dictionary<string, MaterialQuality> GhostTownQuality
        {
            get
            {
                // Same lazy build-once check as the other level tables.
                if(m_cachedGhostTownQuality == null)
                {
                    m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedGhostTownQuality.Add("ghosttown_alpha",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_billboards",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_building_A",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_building_B",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_ground",                     new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_houses",                     new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_props",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_sky",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedGhostTownQuality.Add("ghosttown_terrain",                    new MaterialQuality(eFolderQuality.Large));
                    // The two blank lines that follow do not change the table; only the key
                    // strings and values matter.
                    m_cachedGhostTownQuality.Add("pickups_coins",                        new MaterialQuality(eFolderQuality.Large));


                    // Only alpha, ground and props have lightmap keys. A lookup such as
                    // "ghosttown_houses_LM" finds no entry.
                    m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",           new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedGhostTownQuality.Add("ghosttown_ground_LM",          new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedGhostTownQuality.Add("ghosttown_props_LM",           new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the cached table; readers share one instance.
                return m_cachedGhostTownQuality;
            }
        }

        /// <summary>
        /// Train station table: 14 entries, 10 at Large and 4 lightmap names at XLarge.
        /// </summary>
        public override  Dictionary<string, MaterialQuality> TrainStationQuality
        {
            get
            {
                // The table is built only while the cached field is null.
                if(m_cachedTrainStationQuality == null)
                {
                    m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedTrainStationQuality.Add("trainstation_alpha",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_billboards",                  new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_buildings",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_ground",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_lightbeam",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_props",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_sky",                         new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_trains",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("trainstation_walls",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedTrainStationQuality.Add("pickups_coins",                            new MaterialQuality(eFolderQuality.Large));

                    // Ground has two lightmap keys, ground01_LM and ground02_LM, although the
                    // non-lightmap names hold a single trainstation_ground. Each key is looked up
                    // on its own.
                    m_cachedTrainStationQuality.Add("trainstation_alpha_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedTrainStationQuality.Add("trainstation_ground01_LM",          new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedTrainStationQuality.Add("trainstation_ground02_LM",          new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedTrainStationQuality.Add("trainstation_props_LM",             new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the shared cached instance.
                return m_cachedTrainStationQuality;
            }
        }

        /// <summary>
        /// Mall table: 13 entries, 9 at Large and 4 lightmap names at XLarge.
        /// </summary>
        public override  Dictionary<string, MaterialQuality> MallQuality
        {
            get
            {
                // The table is built once and then reused on every later read.
                if(m_cachedMallQuality == null)
                {
                    m_cachedMallQuality = new Dictionary<string, MaterialQuality>();

                    m_cachedMallQuality.Add("mall_alpha",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_billboards",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_construction",                 new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_ground",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_props",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_sky",                          new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_storefront",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("mall_structures",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedMallQuality.Add("pickups_coins",                     new MaterialQuality(eFolderQuality.Large));
                    // The lightmap group follows the coin entry directly, with no blank line
                    // between them; the values still switch to XLarge from here on.
                    m_cachedMallQuality.Add("mall_alpha_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedMallQuality.Add("mall_ground_LM",            new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedMallQuality.Add("mall_props_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedMallQuality.Add("mall_structures_LM",        new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the same cached table on each read.
                return m_cachedMallQuality;
            }
        }

        /// <summary>
        /// Fun fair beach table: 15 entries, 11 at Large and 4 lightmap names at XLarge.
        /// </summary>
        public override  Dictionary<string, MaterialQuality> FunFairBeachQuality
        {
            get
            {
                // Same null-check caching as the other seven tables.
                if(m_cachedFunFairBeachQuality == null)
                {
                    // The fully qualified name is the same Dictionary type the other getters
                    // create, because System.Collections.Generic is already imported; the
                    // qualification changes nothing at run time.
                    m_cachedFunFairBeachQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();

                    m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",                   new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",                    new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",               new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_ground",                       new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",                     new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_props",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_shops",                        new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",                      new MaterialQuality(eFolderQuality.Large));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_sky",                          new MaterialQuality(eFolderQuality.Large));
                    // This is the last coin entry among the eight tables, each one added to its
                    // own dictionary.
                    m_cachedFunFairBeachQuality.Add("pickups_coins",                             new MaterialQuality(eFolderQuality.Large));

                    // ground and ground02 each get their own lightmap key at XLarge, and so do
                    // props and shops. shops02 has no lightmap entry.
                    m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",             new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",            new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",          new MaterialQuality(eFolderQuality.XLarge));
                    m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",             new MaterialQuality(eFolderQuality.XLarge));
                }

                // Returns the cached table. Like every other table here, it is shared and mutable,
                // so edits made by one reader persist for all later readers.
                return m_cachedFunFairBeachQuality;
            }
        }
    }
