/*
 * Tests the hex map's path finding and painting, its camera moves, world units that move along
 * ways in teams, off-screen unit markers, the clone cache, pooled effects and a tracing effect
 * move. Each test builds the scene objects it needs by hand and then drives time through
 * EngineLoop, frame by frame or with an update of a given length. Config tables are written with
 * RawTable into a fresh temp folder, and RawDataConfig.rootPath is pointed there before any
 * manager loads them. Private fields that a prefab would normally fill are set by reflection, so
 * renaming those fields breaks these tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common;
using ConfigData;
using EffectSystem;
using IsoTilemapGame;
using LuaInterface;
using PoolSystem;
using UnityEngine;
using UnityEngine.Tilemaps;
using WorldObject;
using Xunit;

namespace Tests
{
    /// <summary>The hex map's paths, the world map's moving units and the game's effect manager (frames of 0.25 s).</summary>
    public class WorldTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with the loop reset and
        /// the same frame time.
        /// </summary>
        public WorldTests()
        {
            // Reset runs first, so the frame time set on the next line is the one the test runs
            // with.
            EngineLoop.Reset();
            // Each frame is a quarter second, so frame counts turn into seconds: Run(12) is 3 s
            // and 40 Steps are 10 s.
            EngineLoop.frameTime = 0.25f;
        }

        // Ground of the navigation layer, its top at y = 0, under the whole test area.
        static void NavGround()
        {
            // NavGround is shared by the flight test and the T4M actor test.
            var ground = new GameObject("nav ground");
            // The layer is the one the T4M actor's touch mask keeps, so the actor's ground raycast
            // can hit this box.
            ground.layer = SceneDefault.LAYER_NAV;
            var box = ground.AddComponent<BoxCollider>();
            // The box is 1 high and centred at y = -0.5, so its top face is at y = 0 and spans x
            // and z from -100 to 100.
            box.center = new Vector3(0f, -0.5f, 0f);
            box.size = new Vector3(200f, 1f, 200f);
        }

        static bool HexNeighbours(Vector3 a, Vector3 b)
        {
            // The hex map's six neighbours: left, right, back, forward and the two diagonals it links.
            Vector3 d = b - a;
            // For example, (0,0) to (1,1) counts as a step, but (0,1) to (1,0) does not: the sum
            // of the offsets is 2 and the offset is not one of the two accepted diagonals.
            return Mathf.Abs(d.x) + Mathf.Abs(d.y) == 1f || d == new Vector3(1f, 1f, 0f) || d == new Vector3(-1f, -1f, 0f);
        }

        [Fact]
        public void TheHexMapFindsAPathThroughTheOnlyGapOfAWallAndNoneWhenItCloses()
        {
            // A 5 x 3 patch of ground whose column x = 2 is a wall but for its top cell.
            HexagonMapManager map = HexagonMapManager.Instance();
            var ground = new HexCellAttr { ID = 1 };
            for (int x = 0; x < 5; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    // Cell (x, y) is stored at world point (x, 0, y), and in column 2 only row 2
                    // is passable.
                    map.AddMapData(new Vector3Int(x, y, 0), new Vector3(x, 0f, y), ground, 0f, x != 2 || y == 2, HexMapLayer.Ground);
                }
            }
            // The queries use the cell plane (x, y, 0), not the world point that was stored for
            // the cell.
            Assert.False(HexagonMapManagerInterface.IsCanMove(new Vector3(2.5f, 1.5f, 0f)));
            Assert.True(HexagonMapManagerInterface.IsCanMove(new Vector3(2f, 2f, 0f)));

            // A step count of 0 does not cut the path. The path runs from cell (0,0) to cell
            // (4,0).
            List<Vector3> path = HexagonMapManagerInterface.GetMovePath(Vector3.zero, new Vector3(4f, 0f, 0f), 0, (int)HexMapLayer.Ground);
            // The path includes both its start and its end point.
            Assert.Equal(Vector3.zero, path[0]);
            Assert.Equal(new Vector3(4f, 0f, 0f), path[path.Count - 1]);
            // The cell (2,2) is the only gap, so every path has to pass through it.
            Assert.Contains(new Vector3(2f, 2f, 0f), path);
            // There are 7 points because climbing from (0,0) to (2,2) takes two (1,1) diagonals,
            // and (1,-1) is not a step, so (2,2) to (4,0) takes four moves: 6 moves in all.
            Assert.Equal(7, path.Count);
            for (int i = 1; i < path.Count; i++)
            {
                // The message names the pair that failed, so a broken path shows where it jumps.
                Assert.True(HexNeighbours(path[i - 1], path[i]), path[i - 1] + " to " + path[i]);
            }
            // Steps cut the path after that many moves.
            Assert.Equal(path.GetRange(0, 3), HexagonMapManagerInterface.GetMovePath(Vector3.zero, new Vector3(4f, 0f, 0f), 2, (int)HexMapLayer.Ground));

            // A barrier makes a cell dearer, so the path goes round it where an equally short way exists.
            map.AddMapData(new Vector3Int(4, 1, 0), new Vector3(4f, 0f, 1f), new HexCellAttr { ID = 2 }, 5f, true, HexMapLayer.Ground);
            // One way around the costly cell (4,1) is (2,2), (3,2), (3,1), (3,0), (4,0), which
            // keeps the same 7 points.
            path = HexagonMapManagerInterface.GetMovePath(Vector3.zero, new Vector3(4f, 0f, 0f), 0, (int)HexMapLayer.Ground);
            Assert.DoesNotContain(new Vector3(4f, 1f, 0f), path);
            Assert.Equal(7, path.Count);

            // Removing the gap closes the wall completely.
            map.RemoveMapData(new Vector3Int(2, 2, 0), ground, 0f, true, HexMapLayer.Ground);
            // With no way through, the result is expected to be null, not an empty list.
            Assert.Null(HexagonMapManagerInterface.GetMovePath(Vector3.zero, new Vector3(4f, 0f, 0f), 0, (int)HexMapLayer.Ground));
        }

        // A hex map as its prefab gives it (a ground tilemap under its grid, a camera, the surface
        // prefab of type 0) and group 1's tile; the surface table's row 1 is passable, shown, of type 0.
        static HexagonGameMap HexMap()
        {
            // A new folder for each call keeps one test's tables from being read by another.
            string folder = Path.Combine(Path.GetTempPath(), "world-tests-" + System.Guid.NewGuid().ToString("N"));
            // The table holds one row, headed by the MAXKEY and CRC of the generated config class.
            RawTable.Write(Path.Combine(folder, "config", "rawdata", "secretscentsurfaceconfig.data"), secretscentsurfaceconfig.MAXKEY, secretscentsurfaceconfig.CRC, 1, rows =>
            {
                // The values are written in sequence, so their order and types have to match what
                // the table's reader expects, one field after another.
                rows.WriteInt(1); rows.WriteInt(1); rows.WriteByte(1); rows.WriteByte(0); rows.WriteInt(0); rows.WriteInt(0); rows.WriteInt(0); rows.WriteString("");
            });
            // This is set before initConfig below reads the surface table.
            RawDataConfig.rootPath = folder;
            Rendering.MaterialPropertyBlockUtlis.Initialize();
            // The singleton is released while the map object is still inactive, ahead of the map
            // waking at SetActive(true).
            Singleton<HexagonMapManager>.Release();
            var go = new GameObject("HexMap");
            // The object stays inactive so that its components wake only after every field below
            // has been set.
            go.SetActive(false);
            // The Grid is what the painting test reads CellToWorld from.
            go.AddComponent<Grid>();
            var map = go.AddComponent<HexagonGameMap>();
            var ground = new GameObject("Ground").AddComponent<Tilemap>();
            ground.transform.SetParent(go.transform);
            map.mapLayerList.Add(new HexagonGameMap.HexMapLayerStruct { layer = HexMapLayer.Ground, tilemap = ground });
            map.m_MapCamera = new GameObject("Camera").AddComponent<Camera>();
            map.surfacePrefabArray = new[] { new GameObject("Surface").transform };
            // This is called by hand because the map is built in code rather than loaded from a
            // serialized prefab.
            map.OnAfterDeserialize();
            go.SetActive(true);
            // As a map load does: no cells of an earlier map stay in the grid or the path finder.
            HexagonMapManager.Instance().ClearGridData();
            // The config is loaded after the grid is cleared, reading the table written above.
            HexagonMapManager.Instance().initConfig();
            var tile = ScriptableObject.CreateInstance<HexagonalMapDataTile>();
            tile.m_GroupID = 1;
            // A 1 x 1 sprite is enough for the cell's tile to exist.
            tile.cellConfigList.Add(new HexCellAttr { ID = 1, sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero) });
            tile.OnAfterDeserialize();
            // The 1, 1 that Paint gets in the tests match the group ID and the cell ID set here.
            HexagonMapManager.Instance().LoadTile(tile);
            return map;
        }

        [Fact]
        public void ABatchPaintedCellGetsItsWorldPointAndSurfaceAtItsOwnCellAsASinglePaintDoesAndEitherEraseRecyclesIt()
        {
            HexagonGameMap map = HexMap();
            HexagonMapManager manager = HexagonMapManager.Instance();
            // Row 1 is shifted: the hexagonal cell (3, 1) is the grid's (2, 1).
            var cell = new Vector3Int(3, 1, 0);
            // This is the batch Paint overload, which takes an array of cells.
            manager.Paint(new[] { cell }, 1, 1, HexMapLayer.Ground);
            // The private cell dictionary is read by reflection, so renaming m_GridDatas breaks
            // this line.
            var cells = (Dictionary<Vector3Int, HexCellData>)typeof(HexagonMapManager).GetField("m_GridDatas", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
            // worldPos has to be the world point of the converted grid cell (2,1), not of (3,1).
            Assert.Equal(map.GetComponent<Grid>().CellToWorld(new Vector3Int(2, 1, 0)), cells[cell].worldPos);
            HexSurfaceObject surface = map.GetSurfaceObject(cell, HexMapLayer.Ground);
            Assert.Equal(manager.GetCellCenterWorld(cell), surface.transform.position);
            // A single Erase is expected to hide the surface rather than destroy it.
            manager.Erase(cell, HexMapLayer.Ground);
            Assert.False(surface.gameObject.activeSelf);
            manager.Paint(new[] { cell }, 1, 1, HexMapLayer.Ground);
            // The very same surface object comes back, which shows it was recycled rather than
            // rebuilt.
            Assert.True(surface.gameObject.activeSelf);
            // The batch Erase is expected to hide it in the same way.
            manager.Erase(new[] { cell }, HexMapLayer.Ground);
            Assert.False(surface.gameObject.activeSelf);
        }

        [Fact]
        public void ABatchEraseThatListsAnEmptyCellSkipsItAndClearsOnlyThePaintedCellsItListsNotTheOrigin()
        {
            HexagonGameMap map = HexMap();
            HexagonMapManager manager = HexagonMapManager.Instance();
            manager.Paint(Vector3Int.zero, 1, 1, HexMapLayer.Ground);
            manager.Paint(new Vector3Int(1, 0, 0), 1, 1, HexMapLayer.Ground);
            // The cell (5,5) was never painted, and the erase must not fail on it or touch the
            // origin.
            manager.Erase(new[] { new Vector3Int(1, 0, 0), new Vector3Int(5, 5, 0) }, HexMapLayer.Ground);
            Tilemap ground = map.GetMap(HexMapLayer.Ground);
            // Only the listed cell that was painted is cleared.
            Assert.Null(ground.GetTile(new Vector3Int(1, 0, 0)));
            Assert.NotNull(ground.GetTile(Vector3Int.zero));
        }

        [Fact]
        public void TheMapCameraCallsBackOnceWhenItsPathEndsAndOnceWhenItIsStopped()
        {
            // The map here is only needed for its camera.
            HexMap();
            HexagonMapManager manager = HexagonMapManager.Instance();
            int calls = 0;
            // Two points at speed 2 over cells of size 1: about 1.7 s.
            manager.SetCameraPosition(new[] { Vector3.zero, new Vector3(2f, 0f, 0f) }, () => calls++, 2f);
            // Twelve frames are 3 s, well past the path's 1.7 s, so the extra frames check that
            // the callback does not fire twice.
            EngineLoop.Run(12);
            // The camera ends exactly on the last point.
            Assert.Equal(new Vector3(2f, 0f, 0f), manager.GetCamera().transform.position);
            Assert.Equal(1, calls);
            manager.SetCameraPosition(new[] { Vector3.zero, new Vector3(2f, 0f, 0f) }, () => calls++, 2f);
            // The stop comes before any frame is stepped, so the callback has to run at once from
            // StopCameraMove.
            manager.StopCameraMove();
            // One call has come from the finished path and one from the stop.
            Assert.Equal(2, calls);
        }

        [Fact]
        public void AWorldUnitFliesAlongItsWayAboveTheGroundAndLandsAtItsEnd()
        {
            // The flight is measured above this ground, whose top is at y = 0.
            NavGround();
            // 10 units at speed 2: five one-second legs, cruising at the fall height (3) over the ground.
            var way = new WorldFlyWay(new[] { Vector3.zero, new Vector3(10f, 0f, 0f) }, 2f, 3f, 0f, 1f, new Vector3Int(1, 2, 3));
            var unit = new WorldObjectData("unit", Vector3.zero);
            // The team has one path, looped with Restart and run once.
            var team = new WorldSingelTeam("flight", new[] { new WorldMovePath(new WorldMoveWay[] { way }, WorldLoopType.Restart, 1) }, unit);
            var completed = new List<string>();
            team.onComplete = (key, time) => completed.Add(key);
            // The duration is 10 units at speed 2, which gives 5 s.
            Assert.Equal(5f, team.Duration);
            // The unit counts as moving as soon as the team is built, before any update.
            Assert.True(unit.Moving);

            // After 2.5 s at speed 2 the unit is at x = 5, and y = 3 is the fall height above the
            // ground top.
            team.OnUpdate(2.5f);
            Assert.Equal(new Vector3(5f, 3f, 0f), unit.Position);
            // During the flight the middle value of (1, 2, 3) is the animation ID.
            Assert.Equal(2, unit.Model.AnimationID);
            Assert.Empty(completed);

            // Past the end the unit rests on the end point, in its end animation, and the team reports it.
            team.OnUpdate(3f);
            // 2.5 + 3 s is past the 5 s duration, so the unit sits at the end point with y = 0,
            // not at the cruise height.
            Assert.Equal(new Vector3(10f, 0f, 0f), unit.Position);
            // At the end the last value of (1, 2, 3) is the animation ID.
            Assert.Equal(3, unit.Model.AnimationID);
            Assert.Equal(new[] { "flight" }, completed);
            team.ReleaseMember();
            // Releasing the member clears its moving flag.
            Assert.False(unit.Moving);
        }

        [Fact]
        public void AScriptPushesAUnitAndItsTeamOverTwoFlyWaysAndTheManagerMovesItToTheEnd()
        {
            // The manager as its prefab gives it: its camera data over a camera.
            var manager = new GameObject("World").AddComponent<WorldObjectManager>();
            var cinema = new WorldCameraData();
            // The camera is set into the private field that the prefab would fill.
            typeof(WorldCameraData).GetField("cinema", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cinema, new GameObject("Camera").AddComponent<Camera>());
            typeof(WorldObjectManager).GetField("cinemaMachine", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, cinema);
            string dir = Path.Combine(Path.GetTempPath(), "world-tests-" + System.Guid.NewGuid().ToString("N"));
            // The script is written into a new folder, which the finally block deletes.
            Directory.CreateDirectory(dir);
            // Two 10-unit ways at speed 2, five seconds each.
            File.WriteAllText(Path.Combine(dir, "main.lua"), @"
                function Main()
                    local W = WorldObject
                    local first = W.WorldFlyWay.New({ Vector3.New(0, 0, 0), Vector3.New(10, 0, 0) }, 2, 0, 0, 1, Vector3Int.New(1, 2, 3))
                    local second = W.WorldFlyWay.New({ Vector3.New(10, 0, 0), Vector3.New(10, 0, 10) }, 2, 0, 0, 1, Vector3Int.New(1, 2, 3))
                    local moment = first:GetMoment(2.5)
                    middle, animation = moment.position, moment.animation
                    local unit = W.WorldObjectData.New('unit', Vector3.New(0, 0, 0))
                    local path = W.WorldMovePath.New({ first, second }, W.WorldLoopType.Restart, 1)
                    W.WorldObjectManager.Instance:PushData(unit)
                    W.WorldObjectManager.Instance:PushMove(W.WorldSingelTeam.New('flight', { path }, unit))
                end
                function Where() return WorldObject.WorldObjectManager.Instance:GetData('unit').Position end");
            // The old Lua folder is kept so the finally block can restore it for other tests.
            string luaDir = LuaConst.luaDir;
            // The folder is set before LuaClient is added, so the client loads main.lua from it.
            LuaConst.luaDir = dir;
            GameObject go = new GameObject("lua");
            try
            {
                // The globals are read straight after this line, so adding the client is expected
                // to have run Main already.
                go.AddComponent<LuaClient>();
                LuaState state = LuaClient.GetMainState();
                // GetMoment(2.5) at speed 2 with fall height 0 gives x = 5 on the ground.
                Assert.Equal(new Vector3(5f, 0f, 0f), state["middle"]);
                // The animation comes back to C# as a Lua number, which is a double.
                Assert.Equal(2.0, state["animation"]);
                // Ten frames are 2.5 s.
                for (int i = 0; i < 10; i++) EngineLoop.Step();
                Vector3 part = state.GetFunction("Where").Invoke<Vector3>();
                // The loose range allows for the frame the manager starts counting on. z = 0 shows
                // the unit is still on the first way.
                Assert.InRange(part.x, 1f, 9f);
                Assert.Equal(0f, part.z);
                // Forty more frames are 10 s, so 12.5 s in all, past the 10 s of both ways.
                for (int i = 0; i < 40; i++) EngineLoop.Step();
                Assert.Equal(new Vector3(10f, 0f, 10f), state.GetFunction("Where").Invoke<Vector3>());
            }
            finally
            {
                // Cleanup runs even when an assertion fails, so the Lua state, the manager, the
                // folder and LuaConst.luaDir do not carry over.
                UnityEngine.Object.DestroyImmediate(go);
                UnityEngine.Object.DestroyImmediate(manager.gameObject);
                LuaConst.luaDir = luaDir;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void APushedUnitOffScreenGetsItsMarkerPlacedAndTurnedOnTheEdge()
        {
            // The GUI root, the manager over its camera and a symbol panel whose prefab 0 is a
            // marker: an arrow (child 0) and a background (child 1).
            UITypesTests.MakeGuiRoot();
            var manager = new GameObject("World").AddComponent<WorldObjectManager>();
            var cinema = new WorldCameraData();
            typeof(WorldCameraData).GetField("cinema", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cinema, new GameObject("Camera").AddComponent<Camera>());
            typeof(WorldObjectManager).GetField("cinemaMachine", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, cinema);
            // The camera is given a 60 degree field of view at the origin.
            manager.InitCameraData(new WorldCameraSetting { fov = 60f }, Vector3.zero);
            var marker = new GameObject("Marker", typeof(RectTransform));
            var widget = marker.AddComponent<VELNOZO.VELNOZOWidgetBase>();
            // The arrow has to be child 0 and the background child 1, the order the marker's
            // script uses.
            widget.ChildTransformArray = new Transform[] { UITests.MakeRect("Arrow", marker.transform, Vector2.one, Vector2.zero), UITests.MakeRect("Bg", marker.transform, Vector2.one, Vector2.zero) };
            var panel = new GameObject("SymbolPanel", typeof(RectTransform)).AddComponent<Lua.VELNOZOWindowLua>();
            panel.transform.SetParent(VELNOZO.VELNOZOManager.Instance.defaultCanvas.transform, false);
            panel.ChildTransformArray = new Transform[] { UITests.MakeRect("Symbols", panel.transform, Vector2.zero, Vector2.zero) };
            // Prefab 0 of the panel is the marker that each unit's symbol is made from.
            panel.TransformPrefabArray = new Transform[] { marker.transform };
            manager.BindSymbolPanel(panel, 0);

            // The unit is placed 100 units to the left, far outside the camera's view.
            var unit = new WorldObjectData("unit", new Vector3(-100f, 0f, 10f));
            // The 30 turns up in the assertion below as an angle added to the edge angle.
            unit.Setting(null, null, new WorldSymbolSetting(0, 1, 30f));
            // No frame is stepped, so PushData has to place the marker itself.
            Assert.True(manager.PushData(unit));
            // The result holds the marker's position in x and y and its edge angle in z.
            Vector3 edge = manager.GetSymbolPos(manager.GetSymbolAnchoredPos(unit.Position));
            RectTransform symbol = unit.Symbol.Symbol.rectTransform();
            Assert.True(symbol.gameObject.activeSelf);
            Assert.Equal(new Vector2(edge.x, edge.y), symbol.anchoredPosition);
            // The arrow's roll is the edge angle plus the 30 from the symbol setting.
            Assert.Equal(Quaternion.Euler(0f, 0f, edge.z + 30f), symbol.Find("Arrow").localRotation);
            UnityEngine.Object.DestroyImmediate(manager.gameObject);
        }

        [Fact]
        public void APathAddedToARunningTeamCountsAllItsLoopsBeforeTheTeamCompletes()
        {
            // A 5-second way, then a 5-second way added to run twice: 15 seconds in all.
            var unit = new WorldObjectData("unit", Vector3.zero);
            // A 10-unit way at speed 2 takes 5 s.
            var first = new WorldLineWay(Vector3.zero, new Vector3(10f, 0f, 0f), false, 2f, new Vector3Int(1, 2, 3));
            var team = new WorldSingelTeam("walk", new[] { new WorldMovePath(new WorldMoveWay[] { first }, WorldLoopType.Restart, 1) }, unit);
            var second = new WorldLineWay(new Vector3(10f, 0f, 0f), new Vector3(10f, 0f, 10f), false, 2f, new Vector3Int(1, 2, 3));
            // This path loops twice, so it adds 10 s, making 15 s for the team.
            team.AddPath(new WorldMovePath(new WorldMoveWay[] { second }, WorldLoopType.Restart, 2));
            var completed = new List<string>();
            team.onComplete = (key, time) => completed.Add(key);

            // At 11 s the team is 1 s into the added path's second loop; a team that counted that
            // path only once would already have completed at 10 s.
            team.OnUpdate(11f);
            Assert.Empty(completed);
            // This brings the total to exactly 15 s, and the team completes at that point.
            team.OnUpdate(4f);
            Assert.Equal(new[] { "walk" }, completed);
        }

        [Fact]
        public void TheT4MDemoActorFacesTheGroundPointItIsSentToWhenItGetsThereInOneStep()
        {
            NavGround();
            // The tag is the one Camera.main looks for.
            var camera = new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
            camera.transform.position = new Vector3(0f, 10f, 0f);
            // The camera sits 10 units above the origin, looking straight down, so the screen
            // point maps onto the ground plane.
            camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            var actor = new GameObject("actor");
            actor.AddComponent<CharacterController>();
            // The mask keeps only the nav layer, which holds the ground box.
            actor.AddComponent<T4MSupport.SceneNavigation.T4MDemoActor>().touchLayerMask = new LayerMask { value = 1 << SceneDefault.LAYER_NAV };
            // The left button held on the ground 4 units to its left: at its default speed it gets there in a frame.
            Input.mousePosition = camera.WorldToScreenPoint(new Vector3(-4f, 0f, 0f));
            // The left button is held, and one frame of 0.25 s follows.
            Input.SetMouseButton(0, true);
            EngineLoop.Step();
            // The position is compared to 3 decimal places.
            Assert.Equal(-4f, actor.transform.position.x, 3);
            // Facing -x means the actor has turned toward the point on its left.
            Assert.Equal(-1f, actor.transform.forward.x, 3);
        }

        [Fact]
        public void TheCloneCacheReleasesFromTheNextUnlockedGroupWhenTheOneAfterTheLastIsLocked()
        {
            // The shared cache of recycled clones, releasing one item a second from one group.
            var cache = new GameObject("CloneCache").AddComponent<GameLogic.CloneGameObjectInterface>();
            // The cache releases one item each second with no minimum gap between steps.
            cache.DestroyTime = 1f;
            cache.DestroyNum = 1;
            cache.MinStepTime = 0f;
            var prefab = new GameObject("icon");
            // Each bundle path forms its own group with one item.
            foreach (string ab in new[] { "ui/a.ab", "ui/b.ab" })
            {
                var item = new GameLogic.CloneItem("icon");
                item.CreateGameObject("icon", ab, prefab, null, null);
                // EnCahche has to accept each item, or the counts below mean nothing.
                Assert.True(cache.EnCahche(item));
            }
            // Group a is locked, so its item must not be released.
            cache.LockAutoDestroy("ui/a.ab", true);
            // Six frames are 1.5 s, enough for one release.
            for (int i = 0; i < 6; i++) EngineLoop.Step();
            // The release skipped the locked group a and came from b.
            Assert.Single(cache.GetItems("ui/a.ab"));
            Assert.Empty(cache.GetItems("ui/b.ab"));
            Object.DestroyImmediate(cache.gameObject);
        }

        // One row of the effect table, written as the game's raw data file.
        static void EffectConfig(string folder, int id, string bundle, int lifetimeMs)
        {
            RawTable.Write(Path.Combine(folder, "config", "rawdata", "effectconfig.data"), effectconfig.MAXKEY, effectconfig.CRC, 1, file =>
            {
                RawFileWritter.Write(file, id);
                RawFileWritter.Write(file, bundle);
                RawFileWritter.Write(file, "");
                RawFileWritter.Write(file, 0);
                // Null lists are cast so that the matching typed WriteList overload is chosen.
                RawFileWritter.WriteList(file, (List<int>)null);
                RawFileWritter.WriteList(file, (List<int>)null);
                RawFileWritter.WriteList(file, (List<float>)null);
                RawFileWritter.WriteList(file, (List<float>)null);
                RawFileWritter.Write(file, true);
                // The lifetime is written in milliseconds: 500 means 0.5 s.
                RawFileWritter.Write(file, lifetimeMs);
                RawFileWritter.Write(file, "");
            });
        }

        [Fact]
        public void AnEffectPlaysItsPooledParticlesForItsLifetimeThenBothAreRecycledForTheNextPlay()
        {
            string folder = Path.Combine(Path.GetTempPath(), "world-tests-" + System.Guid.NewGuid().ToString("N"));
            // Effect 7 loads effect/fx_hit.ab and lives 500 ms.
            EffectConfig(folder, 7, "effect/fx_hit.ab", 500);
            RawDataConfig.rootPath = folder;

            // The scene's pools, as the start builds them: the effect objects' pool and the pool
            // of the effects' particle prefabs, which already holds fx_hit (as after a preload).
            PoolSystemLocator.Provide(new SpawnPoolCreatorSIM());
            var pools = new GameObject("pools");
            // The pools stay inactive until the private field and pool settings are in place.
            pools.SetActive(false);
            var effectObjects = pools.AddComponent<TransformIntKeyPool>();
            var container = pools.AddComponent<ContainerObjectPoolManager>();
            // The effect object pool goes into the container's private field, so this breaks if
            // that field is renamed.
            typeof(ContainerObjectPoolManager).GetField("EffectObjectPool", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(container, effectObjects);
            var particlePool = pools.AddComponent<SpawnPool>();
            particlePool.poolName = "[Pool]GameEffect";
            particlePool.pooledAssetType = PooledAssetType.EFFECT;
            pools.SetActive(true);
            var prefab = new GameObject("fx_hit");
            prefab.AddComponent<ParticleSystem>();
            prefab.AddComponent<ParticleSystemLifeController>();
            // The pool's name is the same bundle path as in the config row, which is what lets the
            // effect find its particles.
            particlePool.CreatePrefabPool(new PrefabPool(prefab.transform) { prefabPoolName = "effect/fx_hit.ab" });

            // The managers' root and the asset loader that the start's first load makes under it; the
            // loader spawns pooled assets on its frames.
            ManagerRoot.Create();
            AssetBundleSystem.Loader.AssetLoader.GetInstance();
            var manager = new GameObject("[Runtime]GameEffectMgr").AddComponent<GameEffectMgr>();
            manager.LoadConfigs();
            EffectSystemLocator.effectManager = manager;

            Assert.True(EffectSystemLocator.effectManager.PlayEffect(out EffectObject effect, 7, 0));
            int handle = effect.Handle;
            Assert.True(manager.FindEffect(handle, out _));
            // The particles are not there yet right after PlayEffect; they arrive on a later
            // frame.
            Assert.Null(effect.parSysCtrl);
            EngineLoop.Step();
            ParticleSystemController particles = effect.parSysCtrl;
            Assert.NotNull(particles);
            // The particles are attached under the effect's own transform.
            Assert.Same(effect.transform, particles.transform.parent);
            Assert.True(particles.gameObject.activeInHierarchy);

            // Its lifetime of 0.5 s ends it: the handle is gone and both objects wait in their pools.
            EngineLoop.Step();
            EngineLoop.Step();
            EngineLoop.Step();
            Assert.False(manager.FindEffect(handle, out _));
            Assert.False(particles.gameObject.activeSelf);
            // The particle pool is expected to report a Count of 0 once the particle is back.
            Assert.Equal(0, particlePool.Count);

            Assert.True(EffectSystemLocator.effectManager.PlayEffect(out EffectObject again, 7, 0));
            // The same effect object comes back from its pool.
            Assert.Same(effect, again);
            // It gets a new handle, so the old handle stays invalid.
            Assert.NotEqual(handle, again.Handle);
            EngineLoop.Step();
            // The particle object is reused as well.
            Assert.Same(particles, again.parSysCtrl);
            Assert.True(particles.gameObject.activeInHierarchy);
        }

        // A live target with no 3D collider, standing at its transform.
        class ColliderlessTarget : EntitySystem.IGameEntityPtr
        {
            public Transform cachedTransform { get; set; }
            /// <summary>
            /// The target always reports itself as valid, so the move keeps tracing it.
            /// </summary>
            public bool IsVaild => true;
            public void Clean() { }
            public Vector3 localHitMassCenter => Vector3.zero;
            public Vector3 hitMassCenter => Vector3.zero;
            /// <summary>
            /// This property is the case under test: the target has no 3D collider.
            /// </summary>
            public bool hasEntityCollider3D => false;
            public long handle => 1;
            public long entityID => 1;
            public byte effectLODLevel => 0;
            public bool isEnableCollideEffect => false;
            public bool IsInHitMassRadius(Vector3 pos) => false;
        }

        [Fact]
        public void ATracingEffectFliesToATargetThatHasNoCollider()
        {
            var target = new GameObject("target").transform;
            target.position = new Vector3(4f, 0f, 0f);
            var bolt = new GameObject("bolt").AddComponent<EffectObject>();
            // As the move creator sets it up: speed 4, linear, no rotation, at full speed from the start.
            EffectMoveBase move = bolt.AddAttachMovement(EffectMoveType.eEffectMove2PointsPathTrace);
            // 400 gives speed 4, so one 0.25 s frame moves the bolt 1 unit.
            move.SetParams(new List<int> { 0, 400, (int)DG.Tweening.Ease.Linear, 0, 100, 100 });
            // The path runs from the origin to the target at x = 4.
            move.SetPositions(Vector3.zero, target.position);
            move.SetTracing(new ColliderlessTarget { cachedTransform = target });
            move.Run();
            EngineLoop.Step();
            // After one frame the bolt is at 4 × 0.25 = 1 unit along x.
            Assert.Equal(new Vector3(1f, 0f, 0f), bolt.transform.position);
        }
    }
}
