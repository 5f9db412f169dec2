/// <summary>
/// Contract with one method for handing over a GameInterface; GameImp implements it.
/// </summary>
public interface GameInterface {
	void SetInterface(GameInterface gi);
}
