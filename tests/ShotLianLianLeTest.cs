using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the screen and the main camera.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShotLianLianLeTest
{
    // Plays the engine's part: the screen, the main camera, the shot added to a GameObject.
    static ShotLianLianLe MakeShot(string device, int width, int height)
    {
        Screen.SetResolution(width, height, false);
        new GameObject("Main Camera").AddComponent<Camera>();
        ShotLianLianLe shot = new GameObject("Shot").AddComponent<ShotLianLianLe>();
        shot.deviceInfo = new ShotDeviceInfo();
        shot.deviceInfo.name = device;
        return shot;
    }

    static List<GameObject> AllChild(Transform parent)
    {
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < parent.childCount; i++)
        {
            list.Add(parent.GetChild(i).gameObject);
            list.AddRange(AllChild(parent.GetChild(i)));
        }
        return list;
    }

    static SpriteRenderer Find(ShotLianLianLe shot, string name)
    {
        GameObject obj = AllChild(shot.transform).FirstOrDefault(o => o.name == name);
        return obj == null ? null : obj.GetComponent<SpriteRenderer>();
    }

    // The pictures in the frames, in the order the page made them.
    static List<SpriteRenderer> Pictures(ShotLianLianLe shot)
    {
        return AllChild(shot.transform).Where(o => o.name == "0 0").Select(o => o.GetComponent<SpriteRenderer>()).ToList();
    }

    static List<string> LevelPics()
    {
        return GameManager.GetGuankaOfAllPlace().Select(o => ((ItemInfo)o).pic).ToList();
    }

    [Fact]
    public void MainPageShowsNineLevelPicturesAboveTheMascotAndTheTitleBar()
    {
        ShotLianLianLe shot = MakeShot("iphone", 1242, 2208);
        shot.ShowPage(0);

        List<SpriteRenderer> pics = Pictures(shot);
        Assert.Equal(9, pics.Select(p => p.sprite.texture.name).Distinct().Count());
        Assert.All(pics, p => Assert.Contains(p.sprite.texture.name, LevelPics()));
        Assert.All(pics, p => Assert.True(p.transform.position.y > 0));
        Assert.True(Find(shot, "Human").transform.position.y < 0);

        SpriteRenderer bg = Find(shot, "SpriteBg");
        Assert.True(bg.bounds.size.y > 10);
        Assert.Equal(-5, bg.transform.position.y - bg.bounds.size.y / 2, 3);
        SpriteRenderer bar = Find(shot, "ImageBarTitle");
        Assert.Equal(-5, bar.transform.position.y - bar.bounds.size.y / 2, 3);
        // 200 pixels at 1024 on the screen's shorter side
        Assert.Equal(200f * 1242 / 1024 * 10 / 2208, bar.bounds.size.y, 3);
        GameObject title = AllChild(shot.transform).Single(o => o.name == "Title");
        Assert.Equal(shot.GetTitle(0), title.GetComponent<TextMesh>().text);
        Assert.Equal(bar.transform.position.y, title.transform.position.y, 3);
    }

    [Fact]
    public void LevelPageShowsNineRandomLevelPicturesInARingAndItsCentre()
    {
        ShotLianLianLe shot = MakeShot("iphone", 1242, 2208);
        shot.ShowPage(3);

        List<SpriteRenderer> pics = Pictures(shot);
        Assert.Equal(9, pics.Select(p => p.sprite.texture.name).Distinct().Count());
        List<SpriteRenderer> ring = pics.Take(8).ToList();
        SpriteRenderer centre = pics[8];
        // 30% of the view's width, its shorter side
        float r = 0.3f * 10 * 1242 / 2208;
        foreach (SpriteRenderer p in ring)
        {
            Vector3 pos = p.transform.position;
            Assert.Equal(r, System.Math.Sqrt(pos.x * pos.x + pos.y * pos.y), 3);
            Assert.True(centre.transform.position.z < pos.z);
        }
        Assert.Equal(0, centre.transform.position.x, 3);
        Assert.Equal(0, centre.transform.position.y, 3);
        // not the first pictures in list order
        Assert.NotEqual(LevelPics().Take(8), ring.Select(p => p.sprite.texture.name));
    }

    [Fact]
    public void PlayPageShowsEachPictureTwiceInFourByTwoCellsOnALandscapeScreen()
    {
        ShotLianLianLe shot = MakeShot("iphone", 2208, 1242);
        shot.ShowPage(1);

        List<SpriteRenderer> pics = Pictures(shot);
        Assert.Equal(8, pics.Count);
        Assert.Equal(4, pics.Select(p => System.Math.Round(p.transform.position.x, 3)).Distinct().Count());
        Assert.Equal(2, pics.Select(p => System.Math.Round(p.transform.position.y, 3)).Distinct().Count());
        foreach (IGrouping<string, SpriteRenderer> pair in pics.GroupBy(p => p.sprite.texture.name))
        {
            Assert.Equal(2, pair.Count());
            Assert.Single(pair, p => p.material != null && p.material.shader.name == "Custom/ItemRight");
        }
    }

    [Fact]
    public void PlacePageShowsFourPlacePicturesInAZigzagRowEachInFrontOfTheOneBefore()
    {
        ShotLianLianLe shot = MakeShot("iphone", 2208, 1242);
        shot.ShowPage(2);

        List<SpriteRenderer> pics = Pictures(shot);
        List<string> placePics = Enumerable.Range(0, GameManager.placeTotal).Select(i => GameManager.GetPlaceItemInfo(i).pic).ToList();
        Assert.Equal(4, pics.Select(p => p.sprite.texture.name).Distinct().Count());
        Assert.All(pics, p => Assert.Contains(p.sprite.texture.name, placePics));
        for (int i = 0; i < 4; i++)
        {
            Vector3 pos = pics[i].transform.position;
            Assert.True(i % 2 == 0 ? pos.y < 0 : pos.y > 0);
            if (i > 0)
            {
                Assert.True(pos.x > pics[i - 1].transform.position.x);
                Assert.True(pos.z < pics[i - 1].transform.position.z);
            }
        }
    }

    [Fact]
    public void IconHasItsBackgroundTheMascotInTheCornerAndTheHdCornerOnlyWhenAsked()
    {
        ShotLianLianLe shot = MakeShot("icon", 1024, 1024);
        shot.ShowPage(1);

        Assert.Equal(ShotBase.STR_PIC_BG_ICON, Find(shot, "SpriteBg").sprite.texture.name);
        Assert.Null(Find(shot, "ImageBarTitle"));
        Assert.DoesNotContain(AllChild(shot.transform), o => o.name == "Title");
        SpriteRenderer human = Find(shot, "Human");
        Assert.Equal(5, human.transform.position.x + human.bounds.size.x / 2, 3);
        Assert.Equal(-5, human.transform.position.y - human.bounds.size.y / 2, 3);
        Assert.False(Find(shot, "HDCorner").gameObject.activeSelf);

        shot.deviceInfo.isIconHd = true;
        shot.ShowPage(1);
        Assert.True(Find(shot, "HDCorner").gameObject.activeSelf);
    }

    [Fact]
    public void AdDeviceShowsTheMainPageWithTheAdHomeTitleOnAnyPage()
    {
        ShotLianLianLe shot = MakeShot("ad", 1024, 500);
        shot.ShowPage(2);

        Assert.NotNull(Find(shot, "Human"));
        Assert.Equal(9, Pictures(shot).Count);
        // In landscape the grid is centred on the view's height.
        Assert.Equal(0, Find(shot, "RectBg").transform.position.y, 3);
        GameObject title = AllChild(shot.transform).Single(o => o.name == "Title");
        Assert.Equal(shot.GetTitleAdHome(), title.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void AwakeSetsUpFourPagesEachWithItsTitleAndBar()
    {
        ShotLianLianLe shot = MakeShot("iphone", 1242, 2208);
        string[] titles = { "Find the pictures that match", "Tap two of a kind to clear them", "Pictures from many places", "Levels for every place" };
        string[] bars = { "Blue", "Oringe", "Yellow", "Blue" };

        Assert.Equal(4, shot.totalShot);
        for (int i = 0; i < shot.totalShot; i++)
        {
            shot.ShowPage(i);
            Assert.Equal(titles[i], shot.GetTitle(i));
            Assert.Equal("UI/Setting/SettingCellBg" + bars[i], Find(shot, "ImageBarTitle").sprite.texture.name);
            Assert.Single(AllChild(shot.transform), o => o.name == "SpriteBg");
        }
        Assert.Equal("Match the pictures, clear the board", shot.GetTitleAdHome());
    }

    [Fact]
    public void GameDataHasFourPlacesWithTheirLevels()
    {
        List<string> levels = LevelPics();
        Assert.Equal(4, GameManager.placeTotal);
        Assert.Equal(12, levels.Distinct().Count());
        for (int i = 0; i < GameManager.placeTotal; i++)
        {
            ItemInfo place = GameManager.GetPlaceItemInfo(i);
            Assert.Equal(3, levels.Count(pic => pic.StartsWith(GameManager.STR_DIR_PLACE + "/" + place.id + "/")));
        }
    }

    [Theory]
    [InlineData(12, 9)]
    [InlineData(4, 4)]
    public void RandomIndexGivesDistinctIndexesInRange(int total, int num)
    {
        int[] ary = Common.RandomIndex(total, num);
        Assert.Equal(num, ary.Distinct().Count());
        Assert.All(ary, i => Assert.InRange(i, 0, total - 1));
    }
}
