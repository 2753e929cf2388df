// Writes the blank placeholder content the game loads: Content/Content.pak, a zip of .xnb files by
// asset path (read by EasyPak.PakContentManager), and Content/Musics, one .xnb and one silent .ogg
// (made by sox) per song. Needs Debian's sox, libsox-fmt-all and fonts-dejavu-core.
// Run from the repository root: dotnet run --project tools/ContentGen
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using StbTrueTypeSharp;

// Output folder: the first command-line argument, else "Content" relative to the working
// directory, which is why the tool is run from the repository root.
string root = args.Length > 0 ? args[0] : "Content";
// Appended to reader names that are resolved with an assembly, and to the generic arguments of the
// list readers.
const string MG = "MonoGame.Framework, Version=3.8.3.0, Culture=neutral, PublicKeyToken=null";

// "WxH colour folder names...". Colours are premultiplied RGBA: w white (tinted sprites), g grey,
// u dim (UI), d dark (full-screen layers), k black, t transparent. An upper-case colour draws only a
// 2-pixel border, the inside transparent (frames drawn over other sprites).
var colours = new Dictionary<char, byte[]>
{
    ['w'] = [255, 255, 255, 255], ['g'] = [128, 128, 144, 255], ['u'] = [40, 48, 72, 255],
    ['d'] = [12, 12, 20, 255], ['k'] = [0, 0, 0, 255], ['t'] = [0, 0, 0, 0],
};
// Each entry is split on single spaces into a "WxH" size, a colour letter, a folder ending in '/',
// then asset names; "8x24 w Textures/Missiles/PlayerMissile/ Missile" becomes the 8 by 24 white
// entry Textures/Missiles/PlayerMissile/Missile.xnb.
string[] textures =
{
    "256x256 d Textures/Backgrounds/ DarkStation CloudA WaterWorld",
    "2048x2048 d Textures/Backgrounds/ Stars Space Frozen Red AlienStation",
    "8x24 w Textures/Missiles/PlayerMissile/ Missile",
    "32x16 w Textures/Missiles/PlayerMissile/ Waves",
    "16x16 w Textures/Missiles/PlayerMissile/ FireBullet",
    "96x32 w Textures/Capsule/ Capsule CapsuleLight",
    "64x40 g Textures/GPE/ InterrupteurBase",
    "64x40 w Textures/GPE/ InterrupteurColoredPart",
    "64x64 u Textures/Effects/ LightOnOccluder",
    "64x64 t Textures/Effects/ Thunder",
    "32x32 t Textures/Effects/ ExplosionBigCircle",
    "256x32 w Textures/Effects/ GoutteImpact",
    "256x64 w Textures/Effects/ GoutteTombante",
    "16x16 w Textures/Effects/ FallingSnow",
    "128x16 g Textures/Effects/ ShiningStar",
    "256x256 w Textures/Effects/ Expl01",
    "512x64 w Textures/Effects/ BulletImpactExplosion",
    "320x100 u Textures/Effects/ ShipElectricityAnimation",
    "1x1 w Textures/UI/ WhitePixel",
    "2x2 k Textures/UI/ BlackInterlaced",
    "1280x64 u Textures/UI/ WarningMessageBar",
    "1280x144 u Textures/UI/ MessagesBar MessagesBarIdentified",
    "100x16 W Textures/UI/ HealthMeter1",
    "100x16 w Textures/UI/ HealthBar",
    "100x16 g Textures/UI/ AngerBar",
    "512x16 w Textures/UI/ BossLifeBar",
    "512x128 u Textures/UI/ OverdrivenLogo",
    "400x600 u Textures/UI/ OverdrivenArtWorkCover",
    "64x64 g Textures/UI/ IconEndOfUniverse Gruuck PutTheBomb IconMillion Bruuck TheGhostDefender SaveTheGirl"
        + " ThreatenedSpecies IconTheCowLector 15Keys 35Keys World1Hard World2Hard World3Hard World4Hard World5Hard"
        + " World6Hard World7Hard IconHardCoreGamer IconOverdriven",
    "64x64 u Textures/UI/ IconEmpty",
    "72x72 W Textures/UI/ IconContour",
    "32x32 w Textures/UI/ Lock-icon OK NotOK ArrowDown",
    "64x64 w Textures/UI/ WarningSymbol",
    "512x48 u Textures/UI/ MenuBar",
    "512x64 u Textures/UI/ MenuSlot",
    "1024x4 u Textures/UI/ Trait01 Trait02",
    "128x128 g Textures/UI/ Girl Commandant",
    "32x32 g Textures/UI/X360Buttons/ A_Button B_Button X_Button Y_Button",
    "32x32 W Textures/UI/X360Buttons/ ComputerKey",
    "96x32 W Textures/UI/X360Buttons/ ComputerSpaceKey",
    "48x48 W Textures/UI/X360Buttons/ Contour",
    "48x32 g Textures/UI/X360Buttons/ RB_Button RT_Button",
    "64x64 g Textures/UI/X360Buttons/ A_Button_QTE B_Button_QTE X_Button_QTE Y_Button_QTE",
    "64x64 W Textures/UI/X360Buttons/ ComputerKey_QTE",
    "320x180 u Textures/UI/WorldMiniatures/ World1Mini World1Mini2 World1Mini3 World2Mini World2Mini2 World2Mini3"
        + " World3Mini World3Mini2 World3Mini3 World4Mini World4Mini2 World4Mini3 World5Mini World5Mini2 World5Mini3"
        + " World6Mini World6Mini2 World6Mini3 World7Mini World7Mini2 World7Mini3 WorldLock",
    "140x48 w Textures/Bonus/ Key",
    "280x40 w Textures/Bonus/ Bonus",
    "700x100 w Textures/Bonus/ LevelBonus",
    "70x64 w Textures/Bonus/ Cow",
    "64x64 w Textures/Powerups/ BonusLightEffect",
    "32x32 w Textures/Powerups/ 1Up PowerUp FlashBomb WavesFire QuintFire",
    "128x128 g Textures/Tiles/ A B F G H K L N O P S T V W",
    "128x128 k Textures/Occluders/ BlackBlock",
    "128x128 g Textures/Occluders/ Block_D Block_D_Corner_A Block_D_Corner_B Block_D_Corner_C Block_D_Corner_D"
        + " Block_E Block_F Block_G Block_H Block_I Block_J CanonLinks SolidRight SolidLeft RedBlock1 RedBlock2"
        + " RedPuzzle BluePuzzle GreenPuzzle YellowPuzzle",
    "128x128 w Textures/Occluders/ EmptyPuzzle",
    "512x128 g Textures/Occluders/ Block_B Block_C",
    "384x128 g Textures/Occluders/ Destructible_D Destructible_H",
    "128x18 w Textures/Occluders/ Lazer01",
    "18x384 w Textures/Occluders/ Lazer02",
    "64x64 g Textures/Occluders/ LazerCanon01 LazerCanon02",
    "128x128 g Textures/Occluders/Frozen/ Frozen_Block Frozen_A1 Frozen_A2 Frozen_B1 Frozen_B2 Frozen_C1 Frozen_C2"
        + " Frozen_D1 Frozen_D2 Frozen_Corner_A Frozen_Corner_B Frozen_Corner_C Frozen_Corner_D",
    "384x128 g Textures/Occluders/Frozen/ Frozen_Destructible_D",
    "128x128 g Textures/Occluders/Ground/ Ground_Block Ground_A1 Ground_A2 Ground_B1 Ground_B2 Ground_C1 Ground_C2"
        + " Ground_D1 Ground_D2 Ground_Corner_A Ground_Corner_B Ground_Corner_C Ground_Corner_D",
    "128x128 g Textures/Occluders/Dark/ Dark_Block Dark_Corner_A Dark_Corner_B Dark_Corner_C Dark_Corner_D",
    "128x128 g Textures/Occluders/Violet/ Violet_Block Violet_Corner_A Violet_Corner_B Violet_Corner_C Violet_Corner_D",
    "128x64 w Textures/Enemies/Common/ ENMY1R ENMY1L EnemyMine1 EnemyMine3 ENMY26R ENMY26L",
    "256x64 w Textures/Enemies/Common/ ENMY2R ENMY2L ENMY18R ENMY18L ENMY18R2 ENMY18L2 EnemyMine2",
    "64x64 w Textures/Enemies/Common/ ENMY8R ENMY8L ENMY9R ENMY9L HUNTER EVENT_HUNTER ENMY3R ENMY3L ENMY4R ENMY4L"
        + " ENMY6R ENMY6L ENMY10R ENMY10L ENMY14R ENMY14L ENMY16R ENMY16L ENMY22R ENMY22L ENMY23R ENMY24R ENMY27R"
        + " ENMY27L ENMY28R ENMY28L ENMY29R ENMY29L ENMY30R ENMY30L ENMY31R ENMY31L ENMY33R ENMY33L ENMY34L ENMY35R"
        + " ENMY35L FROZEN6R FROZEN6L Asteroid1 Asteroid2 Asteroid3 Asteroid4 Asteroid5 Asteroid6 Asteroid7",
    "66x50 w Textures/Enemies/Common/ ENMY7R ENMY7L",
    "128x128 w Textures/Enemies/Common/ ENMY11R ENMY11L",
    "60x128 w Textures/Enemies/Common/ ENMY12R ENMY12L ENMY13R ENMY13L",
    "96x96 w Textures/Enemies/Common/ ENMY15R ENMY15L",
    "106x132 w Textures/Enemies/Common/ ENMY17BIG FROZEN17BIG",
    "64x80 w Textures/Enemies/Common/ ENMY17 FROZEN17",
    "512x128 w Textures/Enemies/Common/ ENMY20R ENMY20L ENMY20R2 ENMY20L2 ENMY21R ENMY21L",
    "512x64 w Textures/Enemies/Common/ ENMY5R ENMY5L FROZEN5R FROZEN5L",
    "192x64 w Textures/Enemies/Common/ ENMY23L MissileSolid ENMY25R ENMY25L ENMY32R ENMY32L",
    "420x116 w Textures/Enemies/Common/ ENMY19R ENMY19L",
    "32x32 g Textures/Rouages/ rouage_A_32 rouage_B_32",
    "64x64 g Textures/Rouages/ rouage_A_64 rouage_B_64",
    "128x128 g Textures/Rouages/ rouage_A_128 rouage_B_128",
    "256x256 g Textures/Rouages/ rouage_A_256 rouage_B_256",
    "512x512 g Textures/Rouages/ rouage_A_Big rouage_B_Big",
    "768x196 w Textures/Enemies/TheSpaceStation/MiniBoss/ MiniBoss1Part1",
    "64x128 w Textures/Enemies/TheSpaceStation/MiniBoss/ MiniBoss1Part2 MiniBoss1Part3",
    "256x256 w Textures/Enemies/OverTheOcean/MiniBoss/ MiniBoss2Part1 MiniBoss2Part2 MiniBoss2Part3",
    "2048x256 w Textures/Enemies/TheForgottenWorld/MiniBoss/ MiniBoss3Part1 MiniBoss3Part2",
    "1024x128 w Textures/Enemies/TheForgottenWorld/MiniBoss/ MiniBoss3Part3",
    "512x512 w Textures/Enemies/EnemyTerritory/MiniBoss/ MiniBoss4Part1 MiniBoss4Part2",
    "1440x378 w Textures/Enemies/TheIronStar/MiniBoss/ MiniBoss5Part1",
    "768x196 w Textures/Enemies/TheFrozenLands/MiniBoss/ MiniBoss7Part1",
    "64x128 w Textures/Enemies/TheFrozenLands/MiniBoss/ MiniBoss7Part2 MiniBoss7Part3",
    "256x256 w Textures/Enemies/TheSpaceStation/Boss/ Boss1Part1",
    "128x128 w Textures/Enemies/TheSpaceStation/Boss/ Boss1Part2 Boss1Part4",
    "256x256 w Textures/Enemies/OverTheOcean/Boss/ Boss2Part1",
    "128x128 w Textures/Enemies/OverTheOcean/Boss/ Boss2Part2",
    "256x256 w Textures/Enemies/TheForgottenWorld/Boss/ Boss3Part1",
    "128x128 w Textures/Enemies/TheForgottenWorld/Boss/ Boss3Part2 Boss3Part3",
    "1792x256 w Textures/Enemies/EnemyTerritory/Boss/ Boss4Part1",
    "128x128 w Textures/Enemies/EnemyTerritory/Boss/ Boss4Part2",
    "256x256 w Textures/Enemies/TheIronStar/Boss/ Boss7Part1",
    "128x128 w Textures/Enemies/TheIronStar/Boss/ Boss7Part2 Boss7Part3 Boss7Part4 Boss7Part5",
    "256x256 w Textures/Enemies/TheFrozenLands/Boss/ Boss3Part1",
    "128x128 w Textures/Enemies/TheFrozenLands/Boss/ Boss3Part2 Boss3Part3 Boss3Part4",
    "512x512 t Textures/Ships/ SpawnCircle",
    "192x62 w Textures/Ships/ ShipBackUncolored",
    "192x62 W Textures/Ships/ ShipColoredPart",
    "48x8 w Textures/Ships/ ShipReactorSheet",
    "64x62 W Textures/Ships/ Shield",
    "64x62 w Textures/Ships/ ShipBall",
    "4x40 w Textures/Ships/ ShipWhiteBar",
    "42x40 w Textures/Ships/ PpCb1",
    "16x16 w Textures/Missiles/EnemiesMissiles/ EnemyMissileBlue EnemyMissileYellow EnemyMissilePink",
    "12x40 w Textures/Missiles/EnemiesMissiles/ EnemyMissileGreen",
    "256x256 d Effects/ Water04 Water",
    "512x512 d Effects/ waterfall AlveolesNormal",
    "64x64 d Effects/ WallNormalMap",
};
(string Name, int Height)[] fonts =
{
    ("Little", 18), ("Medium", 32), ("MediumScore", 28), ("MediumMinus", 26), ("MediumMinusSelected", 28),
    ("MediumMinusLow", 24), ("Big", 56), ("BigEffects", 56),
};
// Split on single spaces; every name gets the same silent sound XNB under Sounds/.
string[] sounds = ("Alarm01 Beam Beam2 Bizarre01 BlackHole BossExplosion BossLazer Coil Coil2 DroneSpatial ElectricWave"
    + " EnemyLazerSound Explosion ExplosionLittle ExplosionPlayer KeyLoot LazerShoot No OnHit Overdriven2Male"
    + " OverkillEffect Selected02 Selector03reverse Ship StageClear Storm StoryMessage VacheMeuh").Split(' ');
// Each song becomes a loose .ogg and .xnb pair in Musics, outside the pak.
string[] songs = ("Conviction GameOverDistortionSound MainTheme MainThemeEnd MainThemeLaunched ISeeTheLight"
    + " MusicBosses Racing StressZone RocknRollDestruction TheHeroOfTheSituation TheSpaceStation MysteriousPlace").Split(' ');

// CreateDirectory also creates root itself, so File.Create on Content.pak finds its folder.
Directory.CreateDirectory(Path.Combine(root, "Musics"));
// The archive is completed only when this using block disposes it, so every pak entry has to be
// added inside it.
using (var pak = new ZipArchive(File.Create(Path.Combine(root, "Content.pak")), ZipArchiveMode.Create))
{
    // Writes one compressed .xnb entry per asset path; the fixed write time keeps the archive
    // bytes the same from run to run, and disposing the entry stream at the end closes the entry
    // before the next CreateEntry.
    void Add(string name, byte[] xnb)
    {
        ZipArchiveEntry entry = pak.CreateEntry(name + ".xnb", CompressionLevel.SmallestSize);
        entry.LastWriteTime = new DateTimeOffset(2010, 1, 1, 0, 0, 0, TimeSpan.Zero);
        using Stream stream = entry.Open();
        stream.Write(xnb);
    }

    foreach (string[] f in textures.Select(line => line.Split(' ')))
    {
        // "1280x64" gives width 1280 and height 64.
        int width = int.Parse(f[0].Split('x')[0]), height = int.Parse(f[0].Split('x')[1]);
        // The colour is looked up by its lower-case letter, so 'W' uses the bytes of 'w'; px
        // starts all zero, which is transparent.
        byte[] colour = colours[char.ToLower(f[1][0])], px = new byte[width * height * 4];
        // Lower-case colours fill every pixel; upper-case ones fill pixel i only when its column i
        // % width or row i / width lies within 2 of an edge. In a 72x72 texture, i = 145 is row 2,
        // column 1, a border pixel; i = 150 is row 2, column 6 and stays transparent.
        for (int i = 0; i < width * height; i++)
            if (char.IsLower(f[1][0]) || i % width < 2 || i / width < 2 || i % width >= width - 2 || i / width >= height - 2)
                colour.CopyTo(px, i * 4);
        // Every name on the line gets the same pixels; Xnb serialises them at once, so sharing px
        // is harmless.
        foreach (string name in f[3..])
            Add(f[2] + name, Xnb(["Texture2DReader"], w => WriteTexture(w, width, height, px)));
    }

    // Fonts: ASCII 32-126 from DejaVu Sans baked into one sheet, '?' for any other character.
    byte[] ttf = File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
    int ascent, descent, lineGap;
    // The vertical metrics are read once in font units; stb reports descent as negative, so ascent
    // - descent is the font's full height.
    unsafe { StbTrueType.stbtt_GetFontVMetrics(StbTrueType.CreateFont(ttf, 0), &ascent, &descent, &lineGap); }
    foreach (var (name, size) in fonts)
    {
        // A fresh 512x512 alpha sheet per font, since baking writes into it; 95 glyphs cover
        // characters 32 to 126.
        byte[] alpha = new byte[512 * 512];
        var glyphs = new StbTrueType.stbtt_bakedchar[95];
        StbTrueType.stbtt_BakeFontBitmap(ttf, 0, size, alpha, 512, 512, 32, 95, glyphs);
        // Scales the ascent to the pixel size: with ascent 800, descent -200 and size 32, round(32
        // × 800 / 1000) = round(25.6) = 26.
        int baseline = (int)Math.Round(size * ascent / (float)(ascent - descent));
        // With the same metrics and lineGap 0, round(32 × 1000 / 1000) = 32; a line gap adds to
        // this in the same proportion.
        int lineSpacing = (int)Math.Round(size * (ascent - descent + lineGap) / (float)(ascent - descent));
        // The sheet is cut just below the lowest glyph, dropping the empty rows of the 512-row
        // bake.
        int sheetHeight = glyphs.Max(g => g.y1) + 1;
        // Each alpha value a becomes (a, a, a, a), premultiplied white that the game can tint.
        byte[] px = alpha.Take(512 * sheetHeight).SelectMany(a => new[] { a, a, a, a }).ToArray();
        // The order of this reader list fixes the type ids written below, counting from 1:
        // SpriteFontReader 1, Texture2DReader 2, the Rectangle list 3, the char list 5 and the
        // Vector3 list 7.
        Add("Fonts/" + name, Xnb(["SpriteFontReader, " + MG, "Texture2DReader",
            "ListReader`1[[Microsoft.Xna.Framework.Rectangle, " + MG + "]]", "RectangleReader",
            "ListReader`1[[System.Char, System.Private.CoreLib]]", "CharReader",
            "ListReader`1[[Microsoft.Xna.Framework.Vector3, " + MG + "]]", "Vector3Reader"], w =>
        {
            // Type id 2 selects Texture2DReader for the glyph sheet.
            w.Write((byte)2);
            WriteTexture(w, 512, sheetHeight, px);
            // Type id 3 selects the Rectangle list; each glyph gives x, y, width and height.
            w.Write((byte)3);             // each glyph's rectangle in the sheet
            w.Write(95);
            foreach (var g in glyphs)
                foreach (int v in new[] { g.x0, g.y0, g.x1 - g.x0, g.y1 - g.y0 })
                    w.Write(v);
            // yoff is measured from the baseline, negative above it, so baseline + yoff is the
            // offset from the top of the line: baseline 26 with yoff -20 gives 6.
            w.Write((byte)3);             // its offset from the pen, and the line height
            w.Write(95);
            foreach (var g in glyphs)
                foreach (int v in new[] { (int)g.xoff, baseline + (int)g.yoff, g.x1 - g.x0, lineSpacing })
                    w.Write(v);
            // Type id 5 selects the char list; ' ' to '~' ascending matches the bake order that
            // starts at 32.
            w.Write((byte)5);             // the characters, ascending
            w.Write(95);
            for (char c = ' '; c <= '~'; c++)
                w.Write(c);
            // Line spacing, then 0 extra spacing between characters.
            w.Write(lineSpacing);
            w.Write(0f);
            // Type id 7 selects the Vector3 list; with both bearings 0 a glyph advances by
            // xadvance alone.
            w.Write((byte)7);             // left bearing, advance, right bearing
            w.Write(95);
            foreach (var g in glyphs)
                foreach (float v in new[] { 0f, g.xadvance, 0f })
                    w.Write(v);
            // true marks a default character as present.
            w.Write(true);                // default character
            w.Write('?');
        }));
    }

    // Sounds: 0.1 s of 16-bit mono PCM silence at 22050 Hz (a WAVEFORMATEX, the samples, loop start,
    // loop length, duration in ms).
    byte[] silence = Xnb(["SoundEffectReader"], w =>
    {
        // 18 is the byte size of a WAVEFORMATEX.
        w.Write(18);
        // Format tag 1 (PCM), then 1 channel.
        w.Write((short)1);
        w.Write((short)1);
        w.Write(22050);
        // Average bytes per second: 22050 samples × 2 bytes = 44100.
        w.Write(44100);
        // Block align 2 bytes (1 channel × 2 bytes), 16 bits per sample, no extra format bytes.
        w.Write((short)2);
        w.Write((short)16);
        w.Write((short)0);
        // 0.1 s × 44100 bytes per second = 4410 bytes of zeros.
        w.Write(4410);
        w.Write(new byte[4410]);
        w.Write(0);
        // Loop start 0 and a loop length of 4410 / 2 = 2205 samples.
        w.Write(2205);
        w.Write(100);
    });
    // Every sound entry receives the same byte array.
    foreach (string name in sounds)
        Add("Sounds/" + name, silence);

    // The refraction effect: MGFX v10 for OpenGL with one technique and one pass that sets no shader or
    // state (SpriteBatch keeps its own), and the float2 parameter DisplacementScroll the game sets.
    Add("Effects/refraction", Xnb(["EffectReader, " + MG], w =>
    {
        // The effect is built in its own stream because EffectReader wants its byte length first.
        var mgfx = new MemoryStream();
        var e = new BinaryWriter(mgfx);
        e.Write("MGFX\x0A\0"u8);          // signature, version 10, OpenGL profile
        e.Write(0x52464652);              // effect cache key
        e.Write(0);                       // constant buffers
        e.Write(0);                       // shaders
        e.Write(1);                       // parameters
        e.Write((byte)1);                 // Vector
        e.Write((byte)3);                 // of Single
        e.Write("DisplacementScroll");
        e.Write("");                      // semantic
        e.Write(0);                       // annotations
        e.Write((byte)1);                 // rows
        e.Write((byte)2);                 // columns
        e.Write(0);                       // elements
        e.Write(0);                       // struct members
        e.Write(0L);                      // default value (0, 0)
        e.Write(1);                       // techniques
        e.Write("Refraction");
        e.Write(0);                       // annotations
        e.Write(1);                       // passes
        e.Write("P0");
        e.Write(0);                       // annotations
        e.Write(-1);                      // no vertex shader
        e.Write(-1);                      // no pixel shader
        e.Write("\0\0\0MGFX"u8);          // no blend, depth-stencil or rasterizer state; end mark
        // A length prefix, then the MGFX bytes themselves.
        w.Write((int)mgfx.Length);
        w.Write(mgfx.ToArray());
    }));
}

// Songs: a 60 s silent .ogg from sox and an .xnb that names it, with a 60000 ms duration.
foreach (string name in songs)
{
    // The path without an extension, shared by the .ogg and the .xnb.
    string music = Path.Combine(root, "Musics", name);
    // sox: -n is a null input, -r 4000 the sample rate, -c 1 mono, -C -1 the compression setting,
    // and trim 0 60 keeps 60 s; WaitForExit lets each file be finished before the next song
    // starts.
    Process.Start("sox", ["-n", "-r", "4000", "-c", "1", "-C", "-1", music + ".ogg", "trim", "0", "60"]).WaitForExit();
    // SongReader reads the file name, then the duration object, whose type id 2 selects
    // Int32Reader.
    File.WriteAllBytes(music + ".xnb", Xnb(["SongReader", "Int32Reader"], w =>
    {
        w.Write(name + ".ogg");
        w.Write((byte)2);
        w.Write(60000);
    }));
}

// An uncompressed XNB for DesktopGL: header, the readers (all in Microsoft.Xna.Framework.Content),
// no shared resources, then the primary object written by the first reader.
static byte[] Xnb(string[] readers, Action<BinaryWriter> write)
{
    var stream = new MemoryStream();
    var w = new BinaryWriter(stream);
    // Six header bytes, then an int that holds 0 until the total length is known.
    w.Write("XNBd\x05\0"u8);
    w.Write(0);
    // The reader count as a 7-bit encoded int, then each reader's full name as a length-prefixed
    // string followed by an int version of 0.
    w.Write7BitEncodedInt(readers.Length);
    foreach (string reader in readers)
    {
        w.Write("Microsoft.Xna.Framework.Content." + reader);
        w.Write(0);
    }
    // Little-endian, this writes 00 then 01: zero shared resources, then type id 1, the first
    // reader.
    w.Write((ushort)0x0100);
    write(w);
    // Goes back past the six header bytes and writes the finished length there; a 100-byte file
    // stores 100.
    w.Seek(6, SeekOrigin.Begin);
    w.Write((int)stream.Length);
    return stream.ToArray();
}

// A Texture2D in SurfaceFormat.Color with one mip level; px holds R,G,B,A bytes, premultiplied.
static void WriteTexture(BinaryWriter w, int width, int height, byte[] px)
{
    // SurfaceFormat.Color (0), width, height, 1 mip level and that level's byte count, width ×
    // height × 4: an 8x24 texture stores 768.
    foreach (int v in new[] { 0, width, height, 1, px.Length })
        w.Write(v);
    w.Write(px);
}
