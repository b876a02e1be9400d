/*
 * Holds the union battle map layout in a single instance created when the class is first used. The
 * private constructor fills seven strongholds keyed 0 to 6. Each has a position and an image name,
 * and from index 1 on, a road image name and position as well. CreateMap reads them by index from
 * 0 upward, so the keys must stay contiguous from 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace UnionBattle
{
    public class Config
    {
        public static Config Inst = new Config();
        private MapInfo mapInfo;

        public MapInfo MapInfo
        {
            get { return mapInfo; }
        }

        private Config()
        {
            mapInfo = new MapInfo();
            // Each index up to 6 has its own case below. A larger count would add entries left at
            // their default values.
            mapInfo.StrongholdNum = 7;
            mapInfo.Strongholds = new Dictionary<int, StrongholdInfo>();
            for (int i = 0; i < mapInfo.StrongholdNum; i++)
            {
                StrongholdInfo sh = new StrongholdInfo();
                // Index 0 gets no RoadName, so CreateMap draws no road for the first stronghold.
                if (i == 0)
                {
                    // Every y value is shifted up by 8 from its base coordinate, and z is -2 for
                    // all positions.
                    sh.Position = new Vector3(-36.43545f, 33.58905f + 8.0f, -2);
                    sh.StrongholdName = "city_0";
                }
                else if (i == 1)
                {
                    sh.Position = new Vector3(-17.34720f, 49.85294f + 8.0f, -2);
                    sh.StrongholdName = "city_0";
                    sh.RoadName = "lu_1";
                    sh.RoadPosition = new Vector3(-23.72758f, 38.32396f + 8.0f, -2);
                }
                else if (i == 2)
                {
                    sh.Position = new Vector3(-1.207298f, 36.48361f + 8.0f, -2);
                    sh.StrongholdName = "city_1";
                    sh.RoadName = "lu_2";
                    sh.RoadPosition = new Vector3(-8.702972f, 44.09015f + 8.0f, -2);
                }
                else if (i == 3)
                {
                    sh.Position = new Vector3(20.21904f, 48.4711f + 8.0f, -2);
                    sh.StrongholdName = "city_1";
                    sh.RoadName = "lu_3";
                    sh.RoadPosition = new Vector3(9.408741f, 37.09242f + 8.0f, -2);
                }
                else if (i == 4)
                {
                    sh.Position = new Vector3(27.08257f, 28.15888f + 8.0f, -2);
                    sh.StrongholdName = "city_0";
                    sh.RoadName = "lu_4";
                    sh.RoadPosition = new Vector3(30.81356f, 37.70988f + 8.0f, -2);
                }
                else if (i == 5)
                {
                    sh.Position = new Vector3(27.61839f, 7.738701f + 8.0f, -2);
                    sh.StrongholdName = "city_1";
                    sh.RoadName = "lu_5";
                    sh.RoadPosition = new Vector3(29.78442f, 16.51091f + 8.0f, -2);
                }
                else if (i == 6)
                {
                    sh.Position = new Vector3(-12.111360f, 13.33650f + 8.0f, -2);
                    sh.StrongholdName = "city_2";
                    sh.RoadName = "lu_6";
                    sh.RoadPosition = new Vector3(6.115703f, 4.367830f + 8.0f, -2);
                }

                mapInfo.Strongholds.Add(i, sh);
            }
        }
    }
}
