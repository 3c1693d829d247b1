using UnityEngine;

namespace AudienceNetwork
{
   
  /// <summary>
  /// Interface of an AdSettingsBridge so all platforms implement the same bridge interface,
  /// even if the implementation is empty.
  /// </summary>
  internal interface IAdSettingsBridge {

    /// <summary>
    /// Adds a test device for debugging ads.
    /// </summary>
    /// <param name="deviceID">
    /// The device identifier. Android for example lets you access this via
    /// <a href="http://developer.android.com/reference/android/provider/Settings.Secure.html"/>
    /// </param>
    void addTestDevice(string deviceID);

    /// <summary>
    /// Sets the URL prefix for ads, to be used in debugging ads.
    /// </summary>
    /// <param name="urlPrefix">URL prefix for ads, used in debugging ads.</param>
    void setUrlPrefix(string urlPrefix);

    /// <summary>
    /// Marks audience as suitable for child directed treatment (as required by US COPPA).
    /// </summary>
    /// <param name="childDirected">
    /// A <see cref="System.Boolean"/> - false by default, true = yes.
    /// </param>
    void setIsChildDirected(bool childDirected);


    /// <summary>
    /// Gets Facebook Audience Network's bidder token.
    /// </summary>
    /// <returns>A bidder token string.</returns>
    string getBidderToken();
  }
}
