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
}
