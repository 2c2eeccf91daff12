using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using ZENDENOR.NetFrame;

/// <summary>
/// The editor tests' shared start and their reading of the saved level. The start, from the game's start: a new
/// character, Create, slot 1 with the editor tutorial (it places a floor and saves), Return, then slot 2: the editor
/// on a new level (agent (-0.5,-0.5), target (-0.5,2.5), discs (-1.5..0.5,-2.5)), the camera on the agent: cell (x,y)
/// at screen (360+(x+0.5)*106.7, 640+(y+0.5)*106.7); a selected object's cell moves to (360,747). Palette tabs at
/// y=234 (x 74 floors, 223 blocks, 371 devices, 520 items), their items at y=110.
/// </summary>
public static class EditorSteps
{
    /// <summary>The screens' index after the start's Return (create mode).</summary>
    public const int Returned = 19;

    public static List<string> Play(string device, params string[] commands)
    {
        // The device string must be at least 11 characters, or Substring throws. The role name is
        // "Ed" plus six of them.
        return GameServerFixture.Play(device, Steps.Commands(Steps.NewRole("Ed" + device.Substring(5, 6)), new[] { "click FirstScreen/create" },
            Steps.EditorTutorial(0), new[] { "click CreateMode/Zhizao_main/liat_01/1/Button" }, commands));
    }

    /// <summary>
    /// Fields as SavedLevel reads them. Speed and the targets come from thousandths, e.g. 3000
    /// becomes 3f.
    /// </summary>
    public class Obj
    {
        public string Id, Drop, Path;
        public float X, Y, Speed, TargetX, TargetY;
        public int OnlyId, State, Enable, Zaxis, IsMove, Dir;
        public List<int> Link = new List<int>(), Group = new List<int>();
    }

    /// <summary>The device's newest saved level, read the way MapData/MapObjSingleManager.Deserialize read it (the
    /// game's own DataStream and BaseMapObjectData; no game objects made, so it runs beside other tests).</summary>
    public static List<Obj> SavedLevel(string device)
    {
        // Takes the newest .lmd in a "Create" folder by last write time. Last throws if there is
        // none.
        FileInfo file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "spy-" + device))
            .GetFiles("*.lmd", SearchOption.AllDirectories).Where(f => f.Directory.Name == "Create").OrderBy(f => f.LastWriteTimeUtc).Last();
        MemoryStream raw = new MemoryStream();
        // The file is gzip. It is decompressed whole before parsing.
        using (GZipStream gz = new GZipStream(file.OpenRead(), CompressionMode.Decompress)) gz.CopyTo(raw);
        DataStream r = new DataStream(raw.ToArray(), true);
        // Every read must follow the written order. One read too many or too few shifts every
        // later field.
        r.ReadSInt32(); r.ReadString16(); r.ReadString16(); r.ReadString16(); // MapProperty: version, map id, name, file name
        List<Obj> level = new List<Obj>();
        // A count-prefixed list. A count of zero or less gives an empty level.
        for (int n = r.ReadSInt32(); n > 0; n--)
        {
            r.ReadSInt32(); // the id BaseMapObject.Serialize writes before its data
            BaseMapObjectData d = new BaseMapObjectData();
            d.Deserialize(r);
            // C# assigns object-initializer members in textual order, so these reads run as
            // written. Reordering the entries assigns the wrong values.
            Obj o = new Obj { Id = d.objID.ToString(), X = d.Position.x, Y = d.Position.y, OnlyId = d.OnlySceneId, State = d.StateId,
                Enable = r.ReadSInt32(), Zaxis = r.ReadSInt32(), IsMove = r.ReadSInt32(), Speed = r.ReadSInt32() / 1000f,
                Drop = r.ReadString16(), Dir = r.ReadSInt32(), TargetX = r.ReadSInt32() / 1000f, TargetY = r.ReadSInt32() / 1000f };
            r.ReadSInt32(); // target z
            for (int k = r.ReadSInt32(); k > 0; k--) o.Link.Add(r.ReadSInt32());
            for (int k = r.ReadSInt32(); k > 0; k--) o.Group.Add(r.ReadSInt32());
            // Only Prop_032 carries a trailing path string. Another type with extra data would
            // misalign all later objects.
            if (o.Id == "Prop_032") o.Path = r.ReadString16();
            level.Add(o);
        }
        return level;
    }

    /// <summary>The ids on a cell, sorted, e.g. "Prop_001 Prop_022".</summary>
    public static string Cell(List<Obj> level, float x, float y)
    {
        // Exact float equality. Cells are half-integers, which floats hold exactly.
        return string.Join(" ", level.Where(o => o.X == x && o.Y == y).Select(o => o.Id).OrderBy(s => s, StringComparer.Ordinal));
    }

    /// <summary>The cells an id is on, sorted, e.g. "0.5,-1.5 1.5,-1.5".</summary>
    public static string Places(List<Obj> level, string id)
    {
        // Invariant culture keeps "-1.5" from becoming "-1,5". The ordinal sort puts "-0.5" before
        // "-1.5" before "0.5".
        return string.Join(" ", level.Where(o => o.Id == id).Select(o => o.X.ToString(CultureInfo.InvariantCulture) + "," + o.Y.ToString(CultureInfo.InvariantCulture)).OrderBy(s => s, StringComparer.Ordinal));
    }

    public static Obj On(List<Obj> level, string id, float x, float y)
    {
        // Fails on zero or on several matches, so it also checks that nothing is duplicated on the
        // cell.
        return Assert.Single(level, o => o.Id == id && o.X == x && o.Y == y);
    }

    public static int Gold(string screen)
    {
        // A missing label leaves the group empty, and int.Parse throws.
        return int.Parse(Regex.Match(screen, "CreateMode/main_heart/font_02 GTextField \"([0-9]+)\"").Groups[1].Value);
    }
}

/// <summary>The editor's palette (a locked item bought and placed) and placing objects by the layer rules.</summary>
public class EditorPaletteTests
{
    [Fact]
    public void LockedCrystalIsBoughtWithGoldThenPlaced()
    {
        string device = Steps.NewDevice();
        // Cell (x,y) maps to (360+(x+0.5)*106.7, 640+(y+0.5)*106.7), e.g. (1.5,0.5) is
        // 360+2*106.7≈573, 640+106.7≈747. The first drag, while the item is locked, must place
        // nothing.
        List<string> screens = EditorSteps.Play(device,
            "touch 520 234", "touch 361 110 573 747",
            "touch 361 110", Steps.Ok, Steps.Ok,
            "touch 520 234", "touch 361 110 467 747", "click UIWorld/UpUI/Save", Steps.Ok, "click UIWorld/UpUI/Return");

        // screens[23] is the prompt after tapping the locked item: Returned is 19, then slot
        // click, tab, drag, tap.
        int price = int.Parse(Regex.Match(screens[23], "Unlock Crystal\\?.*x([0-9]+)\"").Groups[1].Value);
        Assert.Contains("\"Unlocked!\"", screens[24]);
        // Compares the gold at the start's Return with the gold after this Return (screens[30]).
        Assert.Equal(EditorSteps.Gold(screens[EditorSteps.Returned]) - price, EditorSteps.Gold(screens[30]));
        List<EditorSteps.Obj> level = EditorSteps.SavedLevel(device);
        Assert.Equal("", EditorSteps.Cell(level, 1.5f, 0.5f));
        Assert.Equal("0.5,0.5", EditorSteps.Places(level, "Prop_023"));
    }

    [Fact]
    public void PlacedObjectsFollowTheLayerRules()
    {
        string device = Steps.NewDevice();
        EditorSteps.Play(device,
            // stone to (1.5,1.5), a bomb onto it, spikes (floor layer) under them; a crate to (-2.5,0.5)
            "touch 223 234", "touch 504 110 573 853", "touch 223 234", "touch 73 110 573 853", "touch 74 234", "touch 504 110 573 853",
            "touch 223 234", "touch 361 110 147 747",
            // a second agent to (2.5,-0.5), a second target to (2.5,2.5), a key into the crate, a 4th disc to (-1.5,0.5)
            "touch 520 234", "touch 504 110 680 640", "touch 520 234", "touch 648 110 680 960",
            "touch 520 234", "touch 73 110 147 747", "touch 520 234", "touch 217 110 253 747",
            // a wormhole to (0.5,-1.5); a gear arm (group 3 scrolled) to (-1.5,-1.5), then a stone onto its arm cell (-1.5,-0.5)
            "touch 371 234", "touch 73 110 467 533",
            "touch 371 234", "touch 648 110 100 110", "touch 390 110 253 533", "touch 223 234", "touch 504 110 253 640",
            "click UIWorld/UpUI/Save", Steps.Ok);

        List<EditorSteps.Obj> level = EditorSteps.SavedLevel(device);
        Assert.Equal("Prop_006 Prop_010", EditorSteps.Cell(level, 1.5f, 1.5f));
        Assert.Equal("Prop_001 Prop_012", EditorSteps.Cell(level, -2.5f, 0.5f));
        // The key is saved inside the crate's drop, not as an object of its own.
        Assert.Equal("Prop_020,1", EditorSteps.On(level, "Prop_012", -2.5f, 0.5f).Drop);
        Assert.Equal("", EditorSteps.Places(level, "Prop_020"));
        Assert.Equal("2.5,-0.5", EditorSteps.Places(level, "Prop_024"));
        Assert.Equal("2.5,2.5", EditorSteps.Places(level, "Prop_025"));
        // Only the three starting discs are saved. The fourth placement leaves nothing.
        Assert.Equal("-0.5,-2.5 -1.5,-2.5 0.5,-2.5", EditorSteps.Places(level, "Prop_022"));
        // One wormhole placement saves a pair on adjacent cells, each linked to the other's
        // OnlyId.
        Assert.Equal("0.5,-1.5 1.5,-1.5", EditorSteps.Places(level, "Prop_004"));
        EditorSteps.Obj a = EditorSteps.On(level, "Prop_004", 0.5f, -1.5f), b = EditorSteps.On(level, "Prop_004", 1.5f, -1.5f);
        Assert.Equal(new[] { b.OnlyId }, a.Link);
        Assert.Equal(new[] { a.OnlyId }, b.Link);
        Assert.Equal("Prop_001 Prop_018", EditorSteps.Cell(level, -1.5f, -1.5f));
        // The stone dropped onto the gear's arm cell is not saved.
        Assert.Equal("", EditorSteps.Cell(level, -1.5f, -0.5f));
    }
}

/// <summary>Edit objects with the selected object's panel, each read back from the saved level.</summary>
public class EditorObjectTests
{
    [Fact]
    public void EditsOfTurretCrateFloorsSwitchGuardAndFillAreSaved()
    {
        string device = Steps.NewDevice();
        string ui = "click UIWorld/MapObjUI/", away = "touch 100 1000";
        EditorSteps.Play(device,
            // floors A (1.5,-0.5), B (1.5,0.5); switch (1.5,1.5); turret (0.5,0.5); crate (-0.5,0.5); floor F (2.5,-1.5)
            "touch 74 234", "touch 73 110 573 640", "touch 74 234", "touch 73 110 573 747", "touch 371 234", "touch 504 110 573 853",
            "touch 371 234", "touch 648 110 467 747", "touch 223 234", "touch 361 110 360 747", "touch 74 234", "touch 73 110 680 533",
            // turret: rotate, direction, on/off, speed slider at 0.75
            "touch 467 747", ui + "Rotate(Clone)", ui + "Dir(Clone)", ui + "Enable(Clone)", ui + "Speed(Clone)",
            "type UIWorld/MapObjUI/Speed(Clone)/Scrollbar 0.75", away, away,
            // crate: style
            "touch 253 747", ui + "Style(Clone)", away,
            // A: back and forth to (3.5,-0.5); A's group takes B
            "touch 573 640", ui + "Move(Clone)", "touch 573 747", ui + "Move(Clone)", away,
            "touch 360 747", ui + "Link(Clone)", "touch 360 853", ui + "Link(Clone)", away,
            // the switch links A
            "touch 360 960", ui + "Link(Clone)", "touch 360 533", ui + "Link(Clone)", away,
            // F: its lower-right handle 2 cells right, 1 down
            "touch 467 427", "touch 413 693 626 586", "touch 100 1100",
            // a guard onto F: its path 2 cells right, then 1 down
            "touch 371 234", "touch 648 110 100 110", "touch 677 110 360 747",
            "touch 360 747", ui + "Path(Clone)", "touch 360 747 573 747", "touch 573 747 573 640", ui + "Path(Clone)", "touch 100 1100",
            "click UIWorld/UpUI/Save", Steps.Ok);

        List<EditorSteps.Obj> level = EditorSteps.SavedLevel(device);
        EditorSteps.Obj turret = EditorSteps.On(level, "Prop_009", 0.5f, 0.5f);
        // One rotate gives 90. The slider at 0.75 saves a speed of 3000 thousandths.
        Assert.Equal((90, 1, 1, 3f), (turret.Zaxis, turret.Dir, turret.Enable, turret.Speed));
        Assert.Equal(2, EditorSteps.On(level, "Prop_012", -0.5f, 0.5f).State);
        EditorSteps.Obj a = EditorSteps.On(level, "Prop_001", 1.5f, -0.5f), b = EditorSteps.On(level, "Prop_001", 1.5f, 0.5f);
        // Targets are relative to the floor: from 1.5 to 3.5 is (2,0).
        Assert.Equal((0, 2f, 0f), (a.IsMove, a.TargetX, a.TargetY));
        Assert.Equal(new[] { b.OnlyId }, a.Link);
        Assert.Equal(new[] { a.OnlyId }, b.Group);
        Assert.Equal(new[] { a.OnlyId }, EditorSteps.On(level, "Prop_008", 1.5f, 1.5f).Link);
        // Path points are offsets from the guard's cell: right 2, then down 1.
        Assert.Equal("0,0;2,0;2,-1", EditorSteps.On(level, "Prop_032", 2.5f, -1.5f).Path);
        // F stretched to 3 by 2. On fails unless each of the six cells holds exactly one floor.
        foreach (float x in new[] { 2.5f, 3.5f, 4.5f })
            foreach (float y in new[] { -1.5f, -2.5f })
                EditorSteps.On(level, "Prop_001", x, y);
    }
}

/// <summary>Move, block-select, erase and delete; undo/redo and the save prompt on leaving.</summary>
public class EditorChangeTests
{
    [Fact]
    public void MovesSelectionDeletesAndErasesAreSaved()
    {
        string device = Steps.NewDevice();
        List<string> screens = EditorSteps.Play(device,
            // drag the target to (1.5,2.5); hold-drag over the disc row to select it, drag it a row down, drop it
            "touch 360 960 573 960", "touch 253 427 467 427 0.7", "touch 360 427 360 320", "touch 680 747",
            // the disc (0.5,-3.5) dragged onto the palette; the disc (-1.5,-3.5) selected and deleted by its button
            "touch 467 320 467 100", "touch 253 320", "click UIWorld/MapObjUI/False(Clone)",
            // a wormhole to (1.5,-3.5) (its pair to (2.5,-3.5)), dragged to the never-used (1.5,-1.5); save
            "touch 371 234", "touch 73 110 680 747", "touch 680 747 680 960", "click UIWorld/UpUI/Save", Steps.Ok,
            // the eraser on the floor left at (0.5,-3.5); Return; Save
            "click UIWorld/UpUI/Eraser", "touch 573 747", "click UIWorld/UpUI/Eraser", "click UIWorld/UpUI/Return", Steps.Ok);

        // Return after an unsaved erase asks to save. The Ok leads back to the slot list.
        Assert.Contains("\"Save the level?\"", screens[36]);
        Assert.Contains("CreateMode SUI_Editor_main", screens[37]);
        List<EditorSteps.Obj> level = EditorSteps.SavedLevel(device);
        Assert.Equal("1.5,2.5", EditorSteps.Places(level, "Prop_025"));
        // The selected disc row moved down as a whole, leaving nothing on y = -2.5.
        Assert.DoesNotContain(level, o => o.Y == -2.5f);
        Assert.Equal("Prop_001 Prop_022", EditorSteps.Cell(level, -0.5f, -3.5f));
        Assert.Equal("Prop_001", EditorSteps.Cell(level, -1.5f, -3.5f));
        Assert.Equal("", EditorSteps.Cell(level, 0.5f, -3.5f));
        Assert.Equal("1.5,-1.5 2.5,-3.5", EditorSteps.Places(level, "Prop_004"));
        // The dragged wormhole keeps its link to the pair left in place.
        Assert.Equal(new[] { EditorSteps.On(level, "Prop_004", 2.5f, -3.5f).OnlyId }, EditorSteps.On(level, "Prop_004", 1.5f, -1.5f).Link);
    }

    [Fact]
    public void UndoneRedonePlacementsAndTheSavePromptOnReturn()
    {
        string device = Steps.NewDevice();
        List<string> screens = EditorSteps.Play(device,
            // a stone to (1.5,1.5), a bomb to (2.5,1.5); undo both, redo the stone
            "touch 223 234", "touch 504 110 573 853", "touch 223 234", "touch 73 110 680 853",
            "click UIWorld/UpUI/Undo", "click UIWorld/UpUI/Undo", "click UIWorld/UpUI/Redo",
            // a turret to (0.5,0.5) turned once; the turn undone and redone; Return; Save
            "touch 371 234", "touch 648 110 467 747", "touch 467 747", "click UIWorld/MapObjUI/Rotate(Clone)", "touch 100 1000",
            "click UIWorld/UpUI/Undo", "click UIWorld/UpUI/Undo", "click UIWorld/UpUI/Redo", "click UIWorld/UpUI/Return", Steps.Ok);

        // The tutorial's own Return, at Returned, comes back without a save prompt.
        Assert.DoesNotContain("Save the level?", screens[EditorSteps.Returned]);
        Assert.Contains("CreateMode SUI_Editor_main", screens[EditorSteps.Returned]);
        Assert.Contains("\"Save the level?\"", screens[36]);
        Assert.Matches("CreateMode/Zhizao_main/liat_01/1/font_02 GTextField \"[0-9]+\"", screens[37]);
        List<EditorSteps.Obj> level = EditorSteps.SavedLevel(device);
        // Only the redone stone remains. The bomb's undo stays.
        Assert.Equal("Prop_001 Prop_013", EditorSteps.Cell(level, 1.5f, 1.5f));
        Assert.Equal("", EditorSteps.Cell(level, 2.5f, 1.5f));
        // The turn was undone and then redone, so it is saved.
        Assert.Equal(90, EditorSteps.On(level, "Prop_009", 0.5f, 0.5f).Zaxis);
    }
}
