// Vungle reklamlarının tek örneği: VungleAdListener.Awake oluşturur, Main.Vungle reklamı oynatır.
public class VungleAd {

	private static VungleAd _instance = null;

	public static VungleAd Instance () {
		if (_instance == null) _instance = new VungleAd();
		return _instance;
	}

	public bool PlayAd () {
		return VungleAdAgent.PlayAd();
	}
}
