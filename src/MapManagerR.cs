/*
 * Builds and serves the list of playable maps. The constructor fills maps with five MapR entries
 * in index order and then sets the current map. Each entry gets a name, price, sprite, spawn count
 * and a table of spawn flags. GetCurMap treats curMapIndex as 1-based, while GetMapByIndex takes a
 * 0-based list index, so callers subtract one themselves, as GameManagerR.SetPlayerPosition does.
 * setMapsRref attaches prefabs by list position, and CreateMap instantiates the one on the current
 * map.
 */
using System.Collections;
using UnityEngine;

public class MapManagerR
	{
		GameResR gameRes;
		public MapR curUnlockMap;
		public ArrayList maps=new ArrayList();
		/// <summary>
		/// The initializer value 3 is overwritten with 2 at the end of InitMaps during
		/// construction, so a new manager starts on the second map.
		/// </summary>
		public int curMapIndex { get; set; } = 3;
		/// <summary>
		/// Twenty entries per table. The spawn index from GameManagerR.SetPlayerPosition stays
		/// below playerPosCount (8 or 10), so it always falls within them.
		/// </summary>
		public bool[] posPlayerAtUpMap1={
			true,
			false,
			false,
			false,
			true,
			false,
			false,
			true,
			false,
			false,
			true,
			true,	
			false,
			false,
			false,
			true,
			false,
			false,
			false,
			false,
		};

		public bool[] posPlayerAtUpMap2={
			false,
			false,
			false,
			false,
			false,
			false,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			false,
			true,
			false,
			true,
			false,
			true,
		};

		public bool[] posPlayerAtUpMap3={
			false,
			false,
			false,
			false,
			false,
			true,
			true,
			true,
			true,
			true,
			true,
			true,	
			false,
			true,
			false,
			true,
			false,
			true,
			false,
			true,
		};

		public bool[] posPlayerAtUpMap4={
			false,
			false,
			false,
			false,
			false,
			false,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
		};
		
		public bool[] posPlayerMoveMap1={
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			true,
			true,
			true,		
			true,
			true,
			true,
		};
		
		public bool[] posPlayerMoveMap2={
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			true,
			true,
			true,		
			true,
			true,
			true,
		};
		
		public bool[] posPlayerMoveMap3={
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			true,
			true,
			true,		
			true,
			true,
			true,
		};
		
		public bool[] posPlayerMoveMap4={
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,
			true,	
			true,
			true,
			true,
			true,
			true,		
			true,
			true,
			true,
		};
		
		/// <summary>
		/// Ten entries, picked by getZombieModeMap with (level-1)%10.
		/// </summary>
		public int[] mapMaping={
			9,
			10,
			7,
			8,
			5,
			6,
			11,
			12,
			13,
			14
		};

		public MapManagerR() {
			InitMaps();	
		}
		
		public void SetCurMapIndex(int cmi) {
			curMapIndex=cmi;
		}
		
		public int GetCurMapIndex() {
			return curMapIndex;
		}
		
		public MapR GetCurMap() {
			// curMapIndex 2 returns maps[1]. A value of 0 or above 5 makes the ArrayList indexer
			// throw ArgumentOutOfRangeException.
			return (MapR)maps[curMapIndex-1];
		}
		
		public MapR GetMapByIndex(int index) {
			return (MapR)maps[index];
		}
		
		public void InitMaps() {
			MapR mr0 = new MapR();
			mr0.setName("中东");
			mr0.setIndex(0);
			mr0.setPrice(20000);
			mr0.setSpriteName("map1");
			mr0.playerPosCount=8;
			mr0.setActive(true);
			mr0.posPlayerAtUp=posPlayerAtUpMap1;
			mr0.initMap();
			maps.Add(mr0);
			
			MapR mr1 = new MapR();
			mr1.setName("阿拉伯");
			mr1.setIndex(1);
			mr1.setPrice(20000);
			mr1.setSpriteName("map2");
			mr1.playerPosCount=10;
			mr1.setActive(true);
			mr1.posPlayerAtUp=posPlayerAtUpMap2;
			mr1.initMap();
			maps.Add(mr1);
			
			MapR mr2 = new MapR();
			mr2.setName("平民区");
			mr2.setIndex(2);
			mr2.setPrice(20000);
			mr2.setSpriteName("map3");
			mr2.playerPosCount=10;
			mr2.setActive(true);
			mr2.posPlayerAtUp=posPlayerAtUpMap3;
			mr2.initMap();
			maps.Add(mr2);
			
				MapR mr3 = new MapR();
				mr3.setName("广场镇");
				mr3.setIndex(3);
				mr3.setPrice(21000);
				mr3.setSpriteName("map4");
				mr3.playerPosCount=8;
				mr3.setActive(true);
				mr3.posPlayerAtUp=posPlayerAtUpMap4;
				mr3.initMap();
				maps.Add(mr3);

				// The fifth map keeps MapR's own values for active and spawn count. It is handed
				// the very same array as the second map, so a change to one table shows in both.
				MapR mr4 = new MapR();
				mr4.setName("map5");
				mr4.setIndex(4);
				mr4.setPrice(22000);
				mr4.setSpriteName("map3t");
				mr4.posPlayerAtUp=posPlayerAtUpMap2;
				mr4.initMap();
				maps.Add(mr4);

			curMapIndex=2;
		}
		
		public void CreateMap() {
			GameObject.Instantiate(GetCurMap().pref);
		}
		
		public void ClearAllMaps() {
			GameObject[] map = GameObject.FindGameObjectsWithTag("MAP");
			foreach(GameObject of in map) {
				GameObject.Destroy(of.gameObject);
			}
		}
		
		public void SetCurUnlockMap(MapR map) {
			curUnlockMap=map;
		}
		
		public void UnlockAllMaps() {
			for(int i=0;i<maps.Count;i++) {
				((MapR)maps[i]).setActive(true);
			}
		}
		
		/// <summary>
		/// Assigns prefabs by position, starting with mapsO[0] on the first map. More than five
		/// objects throws; fewer leave the later maps unchanged.
		/// </summary>
		public void setMapsRref(GameObject[] mapsO) {
			for(int i=0;i<mapsO.Length;i++) {
				((MapR)maps[i]).setPref(mapsO[i]);
			}
		}
		
		public int getZombieModeMap(int level) {
			// Levels cycle every ten: level 1 gives mapMaping[0]+1 = 10, and level 12 gives
			// mapMaping[1]+1 = 11. Level must be at least 1, because for 0 the C# remainder is -1
			// and the index throws.
			int k=(level-1)%10;
			return mapMaping[k]+1;
		}
}
