using UnityEngine;

public class SocialNetworks {
	#if UNITY_ANDROID
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;
	#endif
	#if UNITY_ANDROID
	public static void ShareURL(string title, string url)
	{
		pluginClass=new AndroidJavaClass("com.myplugin.test.ShareClass");
		jObject=pluginClass.CallStatic<AndroidJavaObject> ("instance");
		jObject.Call ("ShareOnClick", title+"\n"+url);
	}
	#endif
}
