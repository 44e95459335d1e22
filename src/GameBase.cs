public class GameBase
{
}
