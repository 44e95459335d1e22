using System.Collections.Generic;
using System.IO;
using UnityEngine;

// What every game's screenshot shares: the pictures, the pages' objects and their titles.
public class ShotBase : MonoBehaviour
{
    public const string STR_PIC_BG_ICON = "GameData/screenshot/bg/bg_icon.jpg";
    // One title a line, as key=text: the page index, or ad_home for the ad device.
    public const string STR_FILE_TITLE = "GameData/screenshot/title.txt";

    public GameBase gameBase;
    public ShotDeviceInfo deviceInfo;
    public Camera mainCamera;
    public GameObject objSpriteBg;
    public List<string> listBgPic;
    public List<GameObject> listItem;
    public List<object> listGuankaOfAllPlace;
    public int totalShot;
    public int indexShot;
    private Dictionary<string, string> dicTitle;

    public void Init()
    {
        mainCamera = Camera.main;
        listBgPic = new List<string>();
        listItem = new List<GameObject>();
        listGuankaOfAllPlace = GameManager.GetGuankaOfAllPlace();
        dicTitle = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(Application.streamingAssetsPath + "/" + STR_FILE_TITLE))
        {
            int pos = line.IndexOf('=');
            dicTitle[line.Substring(0, pos)] = line.Substring(pos + 1);
        }
    }

    public Texture2D LoadTex(string file)
    {
        return LoadTexture.LoadFromAsset(file);
    }

    // Removes what the last page made.
    public void ClearAllChild()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
        listItem.Clear();
    }

    public string GetTitle(int idx)
    {
        return dicTitle[idx.ToString()];
    }

    public string GetTitleAdHome()
    {
        return dicTitle["ad_home"];
    }

    public virtual void ShowPage(int idx)
    {
    }
}
