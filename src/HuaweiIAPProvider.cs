/*
 * Huawei purchase provider that inherits the base pass-through behavior unchanged.
 */
using LitJson;
using UnityEngine;

public class HuaweiIAPProvider : IAPProvider
{
   
}
