// Stand-ins for the sign-in, billing, ad and analytics services: none is reached from here, and each only
// notes that it was started. Sign-in has no account and stays logged out; billing has nothing bought.
public class ServiceStandIn<T> where T : new()
{
	public static readonly T Instance = new T();
	public bool isStarted { get; private set; }
	public void Init() { isStarted = true; }
}

public class CloudMgr : ServiceStandIn<CloudMgr> { public void Login() { Init(); } }
public class InappMgr : ServiceStandIn<InappMgr> { }
public class UnityAdMgr : ServiceStandIn<UnityAdMgr> { }
public class AdColonySupportMgr : ServiceStandIn<AdColonySupportMgr> { }
public class AdMobMgr : ServiceStandIn<AdMobMgr> { }
public class AnalyticsMgr : ServiceStandIn<AnalyticsMgr> { }
