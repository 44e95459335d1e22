public class GamePintu : GameBase
{
}
