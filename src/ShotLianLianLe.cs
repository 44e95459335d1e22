/*
 * Composes one still scene per shot index out of sprites and a text mesh. ShowPage clears the
 * previous children and draws a background. It then builds the page picked by device name or by
 * listFunction, adds a bottom bar with a title, and calls LayOutChild to fit the background and
 * bar to the camera. The page builders share ShowPintuBlock, which draws one framed picture, and
 * CreatePlayRect, which tiles those pictures into a grid; every created object is added to
 * listItem. Awake must run first to fill the picture lists and listFunction, and ShowPage sets
 * offsetY before any page reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShotLianLianLe : ShotBase
{

    /// <summary>
    /// Base depth for the scene: the background sits at posZ + 1 (-9), blocks at posZ - 1, the bar
    /// at posZ - 10 and the title at posZ - 50, so each layer has a lower z than the one it covers.
    /// </summary>
    private float posZ = -10f;

    //pic
    public const string STR_PIC_ITEM_RECT_BG = "GameData/screenshot/ItemRectBg.png";
    public const string STR_PIC_PLAY_ITEM_BG = "GameData/screenshot/PlayItemBg.png";
    public const string STR_PIC_PEN = "GameData/screenshot/pen.png";
    public const string STR_PIC_COLOR_PAN = "GameData/screenshot/color_pan.png";
    public const string STR_PIC_BAG = "GameData/screenshot/bag.png";
    public const string STR_PIC_COLOR_PENS = "GameData/screenshot/colorpens.png";
    public const string STR_PIC_ICON_COLOR_BOARD = "GameData/screenshot/icon/color_board.png";
    public const string STR_PIC_ICON_WENHAO = "GameData/screenshot/icon/wenhao.png";
    public const string STR_PIC_ICON_HUMAN = "GameData/screenshot/icon/human.png";
    public const string STR_PIC_ICONHD_CORNER = "GameData/screenshot/icon/icon_hd_corner.png";
    public const string STR_PIC_ICON_KUANG = "GameData/screenshot/icon/icon_kuang.png";


    /// <summary>
    /// Items tagged TAG_ITEM_MATCH get the "Custom/ItemRight" material in CreateItem; ShowPagePlay
    /// gives this tag to the copies it inserts.
    /// </summary>
    public const int TAG_ITEM_NORMAL = 0;
    public const int TAG_ITEM_MATCH = 1;

    public UnityEngine.Sprite spriteFt;
    private GameObject objImageBarTitle;
    private GameObject objTitle;
    private GameObject objColorPan;
    private GameObject objBag;
    private GameObject objColorPens;
    private GameObject objPen;
    private GameObject objIconWenhao;
    private GameObject objIconHuman;
    private GameObject objIconColorBoard;
    private GameObject objIconHDCorner;
    private GameObject objIconKuang;
    /// <summary>
    /// Written by each CreateItem call with the new sprite's unscaled size and read straight after
    /// by ShowPintuBlock to scale that sprite, so the two calls must stay paired.
    /// </summary>
    private float itemWidthWorld;
    private float itemHeightWorld;
    private GamePintu gamePintu;
    private Texture2D texGamePic;
    /// <summary>
    /// Grid size ShowPintuBlock uses only when issplit is true; the page methods reset both to 3.
    /// </summary>
    private int colGame;
    private int rowGame;
    private int indexGuanka;
    /// <summary>
    /// Border sizes for the sliced sprites; borderBarBg also widens the bar in LayOutChild.
    /// </summary>
    private Vector4 borderCommon;
    private Vector4 borderBarBg;
    private Vector4 borderPlayItemBg;
    private Vector4 borderItemRectBg;
    /// <summary>
    /// Page method names indexed by shot index; ShowPage calls them by name, so each entry must
    /// match a method of this class.
    /// </summary>
    private List<string> listFunction;
    private List<string> listBarPic;
    private List<string> listItemBgPic;
    /// <summary>
    /// Margin in world units, set by ShowPage from a screen-pixel amount; the pages use it as
    /// padding and LayOutChild uses it as the bar height.
    /// </summary>
    private float offsetY;
    private float heightBar;
    private List<string> listWord3500;
    private List<string> listWordSel;
    private int totalWord = 24;

    void Awake()
    {

        // listBgPic is only appended to below, so it must already exist when Awake runs.
        Init();
        colGame = 3;
        rowGame = 3;
        borderCommon = new Vector4(28, 28, 28, 28);
        borderBarBg = new Vector4(18, 18, 18, 18);
        borderPlayItemBg = new Vector4(32, 32, 32, 32);
        borderItemRectBg = new Vector4(30, 30, 30, 30);
        
        gamePintu = gameBase as GamePintu;
        listBgPic.Add("GameData/screenshot/bg/bg0.jpg");
        listBgPic.Add("GameData/screenshot/bg/bg1.jpg");
        listBgPic.Add("GameData/screenshot/bg/bg2.jpg");
        listBgPic.Add("GameData/screenshot/bg/bg3.jpg");
        listBgPic.Add("GameData/screenshot/bg/bg4.jpg");

        listBarPic = new List<string>();
        listBarPic.Add("UI/Setting/SettingCellBgBlue");
        listBarPic.Add("UI/Setting/SettingCellBgOringe");
        listBarPic.Add("UI/Setting/SettingCellBgYellow");

        listItemBgPic = new List<string>();
        listItemBgPic.Add("GameData/screenshot/ItemBg_0.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_1.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_2.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_3.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_4.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_5.png");
        listItemBgPic.Add("GameData/screenshot/ItemBg_6.png");

        indexGuanka = 0;

        listFunction = new List<string>();
        listFunction.Add("ShowPageMain");

        listFunction.Add("ShowPagePlay");

        // The place page is listed only when there are at least three places, which keeps
        // ShowPagePlace's divisor maxPic - 1 at two or more; totalShot is therefore 3 or 4.
        if (GameManager.placeTotal >= 3)
        {
            listFunction.Add("ShowPagePlace");
        }
        listFunction.Add("ShowPageGuanka");
        totalShot = listFunction.Count;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    GameObject CreateItem(ItemInfo info, Texture2D tex, int row, int col, bool issplit)
    {
        int x;
        int y;
        int width;
        int height;

        // Builds one sprite from the whole texture with a centred pivot and records its size for
        // the caller; the object is named "row col".
        string strname = row + " " + col;

        GameObject objItem = new GameObject(strname);
        objItem.transform.parent = gameObject.transform;
        SpriteRenderer spRender = objItem.AddComponent<SpriteRenderer>();

        width = tex.width;
        height = tex.height;
        x = 0;
        y = 0;
        Sprite sp = Sprite.Create(tex, new Rect(x, y, width, height), new Vector2(0.5f, 0.5f));
        sp.name = "item";
        spRender.sprite = sp;

        if (info.tag == TAG_ITEM_MATCH)
        {
            spRender.material = new Material(Shader.Find("Custom/ItemRight"));
        }

        itemWidthWorld = spRender.size.x;
        itemHeightWorld = spRender.size.y;
        
        return objItem;
    }

    public void ShowBg(int idx)
    {
        objSpriteBg = new GameObject("SpriteBg");
        objSpriteBg.transform.parent = gameObject.transform;
        SpriteRenderer spRender = objSpriteBg.AddComponent<SpriteRenderer>();

        if (idx >= listBgPic.Count)
        {
            Debug.Log("ShowBg:idx=" + idx + " listBgPic=" + listBgPic.Count);
        }

        string strFile = string.Empty;
        if (deviceInfo.name == "icon")
        {
            strFile = STR_PIC_BG_ICON;
        }
        else
        {
            // idx picks one of the five background files; the icon device ignores idx and always
            // uses STR_PIC_BG_ICON.
            strFile = listBgPic[idx];
        }
        Texture2D tex = LoadTex(strFile);

        spRender.sprite = LoadTexture.CreateSpriteFromTex(tex);
        objSpriteBg.transform.position = new Vector3(0, 0, (posZ + 1f));

        listItem.Add(objSpriteBg);
    }

    public GameObject ShowPintuBlock(ItemInfo info, Rect rc, float anglez, bool issplit)
    {
        float x, y, width, height;

        // Draws one framed picture: a sliced background the size of rc, the picture (or a grid of
        // copies when issplit) scaled inside it, then rotated by anglez and centred on rc in local
        // space.
        GameObject ret = new GameObject("GameItem");
        ret.transform.parent = gameObject.transform;
        SpriteRenderer spRender = ret.AddComponent<SpriteRenderer>();

        //show item bg
        int idx = info.index;
        // Any index past the seven item backgrounds falls back to the first; the circle's centre
        // picture, index 8, gets ItemBg_0.
        if (idx >= listItemBgPic.Count)
        {
            idx = 0;
        }
        string strFile = listItemBgPic[idx];
        Texture2D texBg = LoadTex(strFile);
        spRender.sprite = LoadTexture.CreateSpriteFromTex(texBg, borderCommon);
        spRender.drawMode = SpriteDrawMode.Sliced;
        spRender.size = rc.size;
        
        //load pic
        strFile = info.pic;
        Texture2D tex = LoadTexture.LoadFromAsset(strFile);

        int maxRow =1;
        int maxCol=1;
        if (issplit)
        {
            maxRow = rowGame;
            maxCol = colGame;

        }
        width = rc.size.x/maxCol;
        height = rc.size.y/maxRow;
        for(int row = 0; row < maxRow; row++)
        {
            for(int col = 0; col < maxCol; col++)
            {
                GameObject obj = CreateItem(info, tex, row, col, false);
                obj.transform.parent = ret.transform;
                // Cells are centred on the block. With rc 3 wide and maxCol 3, width is 1 and
                // minusWidth -1.5, so columns land at x = -1, 0, 1; with one column, x is 0.
                float minusWidth = -width * maxCol / 2;
                float minusHeight = -height * maxRow / 2;
                x = minusWidth + (width/2 + col * width);
                y = minusHeight + (height/2 + row * height);

                // Read before ret is moved at the end of this method, so it uses ret's starting z,
                // not the final one.
                float z =  obj.transform.parent.position.z - 1;
                obj.transform.localPosition = new Vector3(x, y, z);

                float f = 0.8f;
                float scX = width / itemWidthWorld;
                float scY = height / itemHeightWorld;
                // Fits the picture inside its cell at 80%, keeping aspect. A 2 x 2 cell and a 4 x
                // 2 sprite give scX 0.5 and scY 1, so sc is 0.4 and the sprite shows at 1.6 x 0.8.
                float sc = Mathf.Min(scX, scY) * f;
                obj.transform.localScale = new Vector3(sc, sc, 1);
            }
        }

        ret.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, anglez));
        // rc is in this object's local space; the block goes just in front of the background
        // plane.
        ret.transform.localPosition = new Vector3(rc.center.x, rc.center.y, posZ - 1);

        listItem.Add(ret);
        return ret;
    }



    public override void ShowPage(int idx)
    {
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;

        float cameraWidth = Common.GetCameraWorldSizeWidth(mainCamera) * 2;
        float cameraHeight = mainCamera.orthographicSize * 2;
        indexShot = idx;

        UnityEngine.Debug.Log("ShotPintu ShowPage");

        // Margin is 160 scaled screen pixels in landscape and 200 in portrait, converted to world
        // height; every page depends on it, so it must be set before dispatch.
        if (Device.isLandscape)
        {
            offsetY = Common.ScreenToWorldHeight(mainCamera, 160 * AppCommon.scaleBase);
        }
        else
        {
            offsetY = Common.ScreenToWorldHeight(mainCamera, 200 * AppCommon.scaleBase);
        }

        // Old children go first, then the background is drawn before any page content.
        ClearAllChild();

        ShowBg(idx);

        // The "ad" and "icon" device names override the shot index; other devices look up
        // listFunction[idx], so idx must be below totalShot.
        if (deviceInfo.name == "ad")
        {
            ShowPageMain();
        }
        else if (deviceInfo.name == "icon")
        {
            ShowPageIcon();
        }
        else
        {
            string strFunc = listFunction[idx];
            Invoke(strFunc, 0);
        }

        if (deviceInfo.name != "icon")
        {
            //show bg color
            objImageBarTitle = new GameObject("ImageBarTitle");
            objImageBarTitle.transform.parent = gameObject.transform;
            SpriteRenderer spRender = objImageBarTitle.AddComponent<SpriteRenderer>();

            // The bar colour cycles with the shot index: shot 3 reuses entry 0 and shot 4 reuses
            // entry 1.
            int id2 = indexShot % listBarPic.Count;
            string strFile = listBarPic[id2];
            spRender.drawMode = SpriteDrawMode.Sliced;
            spRender.sprite = LoadTexture.CreateSpriteFromResource(strFile, borderBarBg);
            objImageBarTitle.transform.position = new Vector3(0, 0, (posZ - 10f));

            listItem.Add(objImageBarTitle);
        }

        if (deviceInfo.name != "icon")
        {
            //show title
            objTitle = new GameObject("Title");
            objTitle.transform.parent = gameObject.transform;
            TextMesh tmesh = objTitle.AddComponent<TextMesh>();
            string strTitle = GetTitle(idx);

            if (deviceInfo.name == "ad")
            {
                strTitle = GetTitleAdHome();
            }


            tmesh.text = strTitle;
            tmesh.fontSize = 128;
            tmesh.anchor = TextAnchor.MiddleCenter;
            float scale = 0;
            // Shrinks the 128-point text mesh to world size, smaller in portrait.
            if (Device.isLandscape)
            {
                scale = 0.06f;
            }
            else
            {
                scale = 0.04f;
            }
            objTitle.transform.localScale = new Vector3(scale, scale, 1);

            objTitle.transform.position = new Vector3(0, 0, (posZ - 50f));

            listItem.Add(objTitle);
        }

        // Must run last: it resizes objSpriteBg and, outside "icon", objImageBarTitle and
        // objTitle, so its "icon" check has to match the ones above.
        LayOutChild();
    }

    void ShowPageIcon()
    {
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY;

        Vector3 pos = Vector3.zero;

        const float SCALE_BASE = 0.5f;
        float scaleDevice = Screen.width / 1024f;

        int col = 3;
        int row = 3;

        // A 3 x 3 grid inset by offset on every side, centred on the origin.
        width = cameraWidth - offset * 2;
        height = cameraHeight - offset * 2;

        x = -width / 2;
        y = -height / 2;
        Rect rc = new Rect(x, y, width, height);

        int num = col * row;
        int[] ary = Common.RandomIndex(listGuankaOfAllPlace.Count, num);
        List<object> list = new List<object>();
        for (int i = 0; i < num; i++)
        {
            // ItemInfo is a reference type, so setting tag changes the shared list entry for later
            // pages too.
            ItemInfo info = listGuankaOfAllPlace[ary[i]] as ItemInfo;
            info.tag = TAG_ITEM_NORMAL;
            list.Add(info);
        }

        CreatePlayRect(rc, list, col, row);

        objIconHuman = new GameObject("Human");
        objIconHuman.transform.parent = gameObject.transform;
        SpriteRenderer spRenderHuman = objIconHuman.AddComponent<SpriteRenderer>();

        //load tex
        Texture2D texHuman = LoadTex(STR_PIC_ICON_HUMAN);
        spRenderHuman.sprite = LoadTexture.CreateSpriteFromTex(texHuman);

        // The overlay's width is the texture width scaled by Screen.width / 1024 and converted to
        // world units, then reduced to 80%.
        float scaleOne = Common.ScreenToWorldWidth(mainCamera, texHuman.width * scaleDevice);
        float rt = scaleOne / spRenderHuman.size.x;
        rt = rt * 0.8f;
        objIconHuman.transform.localScale = new Vector3(rt, rt, 1);

        // Uses bounds after scaling, so the human's right edge sits at x = cameraWidth / 2 and its
        // bottom at -cameraHeight / 2.
        pos.x = cameraWidth / 2 - spRenderHuman.bounds.size.x / 2;
        pos.y = -cameraHeight / 2 + spRenderHuman.bounds.size.y / 2;
        pos.z = posZ - 10;
        objIconHuman.transform.position = pos;

        listItem.Add(objIconHuman);

        //kuang
        objIconKuang = new GameObject("Kuang");
        objIconKuang.transform.parent = gameObject.transform;
        SpriteRenderer spRenderKuang = objIconKuang.AddComponent<SpriteRenderer>();

        Texture2D texKuang = LoadTex(STR_PIC_ICON_KUANG);
        spRenderKuang.sprite = LoadTexture.CreateSpriteFromTex(texKuang);
        pos.x = 0;
        pos.y = 0;
        // pos keeps the human's z (-20), so the frame goes to -41 and, below, the corner to -63,
        // each in front of the last.
        pos.z  -= 21;
        objIconKuang.transform.position = pos;

        scaleOne = Common.ScreenToWorldWidth(mainCamera, texKuang.width * scaleDevice);
        rt = scaleOne / spRenderKuang.size.x;
        objIconKuang.transform.localScale = new Vector3(rt, rt, 1);

        listItem.Add(objIconKuang);

        //hd corner
        objIconHDCorner = new GameObject("HDCorner");
        objIconHDCorner.transform.parent = gameObject.transform;
        SpriteRenderer spRenderHDCorner = objIconHDCorner.AddComponent<SpriteRenderer>();
        Texture2D texHDCorner = LoadTex(STR_PIC_ICONHD_CORNER);
        spRenderHDCorner.sprite = LoadTexture.CreateSpriteFromTex(texHDCorner);
        pos.x = 0;
        pos.y = 0;
        pos.z  -= 22;
        objIconHDCorner.transform.position = pos;

        scaleOne = Common.ScreenToWorldWidth(mainCamera, texHDCorner.width * scaleDevice);					
        rt = scaleOne / spRenderHDCorner.size.x;
        objIconHDCorner.transform.localScale = new Vector3(rt, rt, 1);

        listItem.Add(objIconHDCorner);
        // The corner badge is built every time but shown only for HD icon devices.
        objIconHDCorner.SetActive(deviceInfo.isIconHd);
    }
    //show for ad or icon
    void ShowPageMain()
    {
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY * 2;
        int col = 3;
        int row = 3;

        if (Device.isLandscape)
        {
            width = cameraWidth / 2 - offset;
            height = cameraHeight - offset * 2;
            // Left half in landscape. With camera 20 x 10 and offsetY 1, offset is 2, width 8,
            // height 6, x = -5 - 4 = -9, so the grid spans x -9 to -1 around -5.
            x = -cameraWidth / 4 - width / 2;
            y = -height / 2;

        }
        else
        {
            width = cameraWidth - offset;
            height = cameraHeight / 2 - offset * 2;
            x = -width / 2;
            y = cameraHeight / 4 - height / 2;
        }
        Rect rc = new Rect(x, y, width, height);

        int num = col * row;

        int[] ary = Common.RandomIndex(listGuankaOfAllPlace.Count, num);
        List<object> list = new List<object>();
        for (int i = 0; i < num; i++)
        {
            ItemInfo info = listGuankaOfAllPlace[ary[i]] as ItemInfo;
            info.tag = TAG_ITEM_NORMAL;
            list.Add(info);

        }

        CreatePlayRect(rc, list, col, row);


        float scaleDevice = Screen.width / 1024f;

        Vector3 pos = Vector3.zero;

        //human
        objIconHuman = new GameObject("Human");
        objIconHuman.transform.parent = gameObject.transform;
        SpriteRenderer spRenderHuman = objIconHuman.AddComponent<SpriteRenderer>();

        //load tex
        Texture2D texHuman = LoadTex(STR_PIC_ICON_HUMAN);
        spRenderHuman.sprite = LoadTexture.CreateSpriteFromTex(texHuman);

        // The human takes the other half, at x = cameraWidth / 4 or y = -cameraHeight / 4, fitted
        // to the same box size as the grid.
        if (Device.isLandscape)
        {
            pos.x = cameraWidth / 4;
            pos.y = 0;

            width = cameraWidth / 2 - offset;
            height = cameraHeight - offset * 2;
        }
        else
        {
            pos.x = 0;
            pos.y = -cameraHeight / 4;

            width = cameraWidth - offset;
            height = cameraHeight / 2 - offset * 2;
        }
        // One unit in front of the bar depth.
        pos.z = posZ - 10 - 1;
        objIconHuman.transform.position = pos;

        float scaleX = width / spRenderHuman.size.x;
        float scaleY = height / spRenderHuman.size.y;
        // The smaller ratio keeps the whole picture inside the box without stretching.
        float scaleOne = Mathf.Min(scaleX, scaleY);
        objIconHuman.transform.localScale = new Vector3(scaleOne, scaleOne, 1);

        listItem.Add(objIconHuman);

    }


    //page place
    void ShowPagePlace()
    {
        colGame = 3;
        rowGame = 3;
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY;

        float maxZor = 0;

        float cycleLen = 0;

        // At most four place pictures are shown; ShowPage only dispatches here when three or more
        // exist.
        int maxPic = GameManager.placeTotal > 4 ? 4 : GameManager.placeTotal;

        // Pictures are spread evenly over 60% of the longer camera side. Camera 20 x 10 with four
        // pictures gives cycleLen 12 and dist 4, so centres fall at -6, -2, 2, 6.
        cycleLen = Mathf.Max(cameraWidth, cameraHeight) * 0.6f;
        float dist = cycleLen / (maxPic - 1);

        int[] ary = Common.RandomIndex(GameManager.placeTotal, maxPic);
        for (int i = 0; i < maxPic; i++)
        {
            ItemInfo info = GameManager.GetPlaceItemInfo(ary[i]);


            float scaleInit = 0.6f;
            if (Device.isLandscape)
            {
                //horizon
                height = Mathf.Min(cameraHeight - offset, cameraWidth / 2 - offset) * scaleInit;
                width = height;

                float left = -cycleLen / 2;
                x = left + dist * i - width / 2;

                // Even pictures sit offset / 2 below the centre line and odd ones above it, giving
                // a zigzag.
                if ((i % 2) == 0)
                {
                    y = -offset / 2 - height / 2;
                }
                else
                {
                    y = offset / 2 - height / 2;
                }
            }
            else
            {
                //vertial
                width = Mathf.Min(cameraHeight / 2 - offset, cameraWidth - offset) * scaleInit;
                height = width;

                float left = -cycleLen / 2;
                y = left + dist * i - height / 2;
                if ((i % 2) == 0)
                {
                    x = -offset / 2 - width / 2;
                }
                else
                {
                    x = offset / 2 - width / 2;
                }
            }
            Rect rc = new Rect(x, y, width, height);

            // The position sets which item background frames the picture and is written back into
            // the shared place info.
            info.index = i;
            GameObject objEx = ShowPintuBlock(info, rc, 0, false);

            maxZor = objEx.transform.position.z;

            Vector3 pos = objEx.transform.position;
            // Each later picture is two units further in front: -11, -13, -15, -17, so overlaps
            // stack in order.
            pos.z = posZ - 1 - i * 2;
            objEx.transform.position = pos;
        }
    }

    /// <summary>
    /// Creates the guanka circle.
    /// </summary>
    /// <param name="center">Center.</param>
    /// <param name="isShowCenter">For debug , show the center of the guanka circle.</param>
    /// <param name="r">R.</param>
    void CreateGuankaCircle(Vector2 center, bool isShowCenter, float r)
    {
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        Rect rc = new Rect();
        Rect rcSmall = new Rect();
        Rect rcBig = new Rect();

        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY;
        float maxZor = 0;
        const int PIC_NUM = 8;
        // Eight pictures at 45 degree steps, counter-clockwise from the positive x axis.
        float angleDist = 2 * Mathf.PI / PIC_NUM;

        float angle = 0;

        int[] ary = Common.RandomIndex(listGuankaOfAllPlace.Count, PIC_NUM + 1);
        for (int i = 0; i < PIC_NUM; i++)
        {
            angle = angleDist * i;

            // The ring and the centre take the nine random indexes drawn above; the list needs at
            // least nine entries.
            ItemInfo info = listGuankaOfAllPlace[ary[i]] as ItemInfo;
            // Ring pictures are squares of side r / 2.
            height = r * 0.5f;
            width = height;
            // r is the distance from the circle centre to the centre of each picture.
            x = center.x + (r * Mathf.Cos(angle) - width / 2);
            y = center.y + (r * Mathf.Sin(angle) - height / 2);
            rc = new Rect(x, y, width, height);
            info.index = i;

            GameObject objEx = ShowPintuBlock(info, rc, 0, false);

            maxZor = objEx.transform.position.z;
        }

        //center
        if (isShowCenter)
        {
            // The centre picture uses the ninth random index and is larger (side 0.7 r).
            ItemInfo info = listGuankaOfAllPlace[ary[PIC_NUM]] as ItemInfo;
            height = r * 0.7f;
            width = height;
            x = center.x - width / 2;
            y = center.y - height / 2;
            rc = new Rect(x, y, width, height);
            info.index = PIC_NUM;
            GameObject objEx = ShowPintuBlock(info, rc, 0, false);
            Vector3 pos = objEx.transform.position;
            // Two units in front of the last ring picture, so it covers any ring picture it
            // overlaps.
            pos.z = maxZor - 2;
            objEx.transform.position = pos;
        }

    }

    //show page guanka
    void ShowPageGuanka()
    {
        colGame = 3;
        rowGame = 3;
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        Rect rc = new Rect();
        Rect rcSmall = new Rect();
        Rect rcBig = new Rect();

        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY;
        Vector2 center = new Vector2(0, 0);
        float r = 0;

        // With camera 20 x 10, r is 3: ring pictures of side 1.5 at distance 3 reach 3.75 from the
        // centre, inside the half height of 5, and the centre square is 2.1 wide.
        r = Mathf.Min(cameraWidth, cameraHeight) * 0.3f;

        CreateGuankaCircle(center, true, r);
    }

    GameObject CreatePlayRect(Rect rc, List<object> list, int row, int col)
    {
        float x, y, width, height;
        float z;
        Rect rcItem = new Rect();

        GameObject objBg = new GameObject("RectBg");
        objBg.transform.parent = gameObject.transform;
        SpriteRenderer spRender = objBg.AddComponent<SpriteRenderer>();

        string strFile = STR_PIC_ITEM_RECT_BG;
        Texture2D tex = LoadTex(strFile);
        spRender.sprite = LoadTexture.CreateSpriteFromTex(tex, borderItemRectBg);
        spRender.drawMode = SpriteDrawMode.Sliced;
        spRender.size = rc.size;

        objBg.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        objBg.transform.position = new Vector3(rc.center.x, rc.center.y, posZ - 1);

        listItem.Add(objBg);

        float maxZ = 0;

        int total = list.Count;

        //add item
        int index = 0;
        for(int r = 0; r < row; r++)
        {
            for(int c = 0; c < col; c++)
            {
                ItemInfo info = list[index] as ItemInfo;
                // Cell size from rc. For rc (-9.5, -4, 19, 8) with 2 rows and 4 columns, cells are
                // 4.75 x 4.
                width = rc.size.x / col;
                height = rc.size.y / row;
                x = width * c;
                y = height * r;

                Rect rcEx = new Rect(x, y, width, height);
                // ShowPintuBlock's placement from rcEx is replaced below; only rcEx's size is
                // kept.
                GameObject objSplit = ShowPintuBlock(info, rcEx, 0, false);

                objSplit.transform.parent = objBg.transform;

                z = objBg.transform.position.z - 1;

                // World centre of the cell: cell (0, 0) above lands at (-7.125, -2).
                x = rc.x + x + width / 2;
                y = rc.y + y + height / 2;
                objSplit.transform.position = new Vector3(x, y, z);

                maxZ =  objSplit.transform.position.z;
                index++;
            }
        }

        return objBg;
    }

    void ShowPagePlay()
    {
        colGame = 3;
        rowGame = 3;
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        Vector2 szCamera = Common.GetWorldSize(mainCamera);
        float cameraWidth = szCamera.x;
        float cameraHeight = szCamera.y;
        float offset = offsetY;

        int col = 0;
        int row = 0;
        if (Device.isLandscape)
        {
            col = 2;
            row = 4;
        }
        else
        {
            col = 4;
            row = 2;
        }

        width = cameraWidth - offset;
        height = cameraHeight - offset * 2;

        x = -width / 2;
        y = -height / 2;
        Rect rc = new Rect(x, y, width, height);

        // Half the cells are originals, so 2 x 4 gives four pairs and exactly fills the grid.
        int num = col * row / 2;
        int[] ary = Common.RandomIndex(listGuankaOfAllPlace.Count, num);
        List<object> list = new List<object>();
        for (int i = 0; i < num; i++)
        {
            ItemInfo info = listGuankaOfAllPlace[ary[i]] as ItemInfo;
            info.tag = TAG_ITEM_NORMAL;
            list.Add(info);
        }
        // Each copy is a new ItemInfo with the same pic and id but TAG_ITEM_MATCH, so only the
        // copies get the ItemRight material.
        for (int i = 0; i < num; i++)
        {
            ItemInfo infoSrc = listGuankaOfAllPlace[ary[i]] as ItemInfo;
            ItemInfo info = new ItemInfo();
            info.pic = infoSrc.pic;
            info.id = infoSrc.id;
            // The integer Range excludes its upper bound, so a copy is inserted anywhere except
            // after the current last item.
            int ra = UnityEngine.Random.Range(0, list.Count);

            info.tag = TAG_ITEM_MATCH;
            list.Insert(ra, info);


        }
        // CreatePlayRect takes rows before columns, so landscape's col 2, row 4 lays out 2 rows of
        // 4 pictures and portrait 4 rows of 2.
        CreatePlayRect(rc, list, col, row);

    }

   

    void LayOutChild()
    {
        float x = 0;
        float y = 0;
        float cameraWidth = Common.GetCameraWorldSizeWidth(mainCamera) * 2;
        float cameraHeight = mainCamera.orthographicSize * 2;
        float offset = offsetY;

        SpriteRenderer spRender = objSpriteBg.GetComponent<SpriteRenderer>();
        float scaleX = cameraWidth / spRender.size.x;
        float scaleY = cameraHeight / spRender.size.y;

        // The larger ratio covers the whole camera and crops the rest. Camera 20 x 10 and a 10 x 8
        // background give 2 and 1.25, so it scales by 2 to 20 x 16.
        float scaleBg = Mathf.Max(scaleX, scaleY);
        Debug.Log("spRender.size=" + spRender.size);
        objSpriteBg.transform.localScale = new Vector3(scaleBg, scaleBg, 1);

        // On the first shot the background is lowered to its bottom edge. In the example, 16 / 2 -
        // 5 = 3 puts its bottom at y = -5.
        if (indexShot == 0)
        {
            Vector3 pos = objSpriteBg.transform.position;
            pos.y = spRender.bounds.size.y / 2 - mainCamera.orthographicSize;
            objSpriteBg.transform.position = pos;
        }

        if (deviceInfo.name != "icon")
        {
            //bg1
            SpriteRenderer spRenderBg1 = objImageBarTitle.GetComponent<SpriteRenderer>();
            // Adds the bar's left and right border sizes, divided by 100: (18 + 18) / 100 = 0.36,
            // so the bar is 0.72 wider than the camera.
            float border = (borderBarBg.x + borderBarBg.z) / 100;
            spRenderBg1.size = new Vector2(cameraWidth + border * 2, offset);
            float z = objImageBarTitle.transform.position.z;
            x = 0;
            // The bar's bottom edge sits at -orthographicSize, and its height is offsetY; the
            // title is centred on the bar at its own depth.
            y = -mainCamera.orthographicSize + spRenderBg1.bounds.size.y / 2;
            objImageBarTitle.transform.position = new Vector3(x, y, z);

            z = objTitle.transform.position.z;
            objTitle.transform.position = new Vector3(x, y, z);
        }
    }
}
