public class ItemInfo
{
    public string id;
    public string pic;
    public int tag;
    public int index;
}
