using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// The places of the game data: each folder under GameData/place is a place, with its picture
// beside it under the folder's name and its level pictures inside it.
public class GameManager
{
    public const string STR_DIR_PLACE = "GameData/place";

    static List<ItemInfo> listPlace = new List<ItemInfo>();
    static List<object> listGuankaOfAllPlace = new List<object>();

    static GameManager()
    {
        string[] dirs = Directory.GetDirectories(Application.streamingAssetsPath + "/" + STR_DIR_PLACE);
        Array.Sort(dirs, StringComparer.Ordinal);
        foreach (string dir in dirs)
        {
            ItemInfo place = new ItemInfo();
            place.id = Path.GetFileName(dir);
            place.pic = STR_DIR_PLACE + "/" + place.id + ".png";
            place.index = listPlace.Count;
            listPlace.Add(place);

            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                ItemInfo info = new ItemInfo();
                info.id = Path.GetFileNameWithoutExtension(file);
                info.pic = STR_DIR_PLACE + "/" + place.id + "/" + Path.GetFileName(file);
                info.index = listGuankaOfAllPlace.Count;
                listGuankaOfAllPlace.Add(info);
            }
        }
    }

    public static int placeTotal
    {
        get { return listPlace.Count; }
    }

    public static ItemInfo GetPlaceItemInfo(int idx)
    {
        return listPlace[idx];
    }

    // The levels of all places, in place order.
    public static List<object> GetGuankaOfAllPlace()
    {
        return listGuankaOfAllPlace;
    }
}
