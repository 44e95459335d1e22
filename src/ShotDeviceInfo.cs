// The device a screenshot is made for: its name, and for the icon whether it is the HD one.
public class ShotDeviceInfo
{
    public string name;
    public bool isIconHd;
}
