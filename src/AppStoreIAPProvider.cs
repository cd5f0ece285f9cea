/*
 * App Store purchase provider that inherits the base pass-through behavior unchanged.
 */
using UnityEngine;
using LitJson;
public class AppStoreIAPProvider : IAPProvider
{

}
