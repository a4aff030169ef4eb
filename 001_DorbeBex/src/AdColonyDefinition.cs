/*
 * Serializable holder for three public strings: an application ID and two ad IDs.
 */
using System;


[System.Serializable]
public class AdColonyDefinition
{
    public string ApplicationId;
    public string RewardVideoID;
    public string InterstitialID;
}
