/*
 * A scene-persistent singleton runs a WWW request as a coroutine and passes the finished request
 * to a callback unless CancelRequest disposed it first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NetController : MonoBehaviour {
    public delegate void Callback(WWW www);

    private bool hasCanceled = false;
    private WWW currentRequest;

    private static NetController instance = null;
    private void Awake()
    {
        // The first instance survives scene loads, and later duplicates destroy themselves.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }

    }

    public static NetController GetInstance()
    {
        return instance;
    }
    public IEnumerator Call(WWW www, Callback callBackFunc)
    {
        // Only one request is tracked, so a new Call replaces the reference and a later cancel
        // affects only the newest request.
        hasCanceled = false;
        currentRequest = www;
        yield return www;
        if (!hasCanceled)
        {
            callBackFunc(www);
        }
        currentRequest = null;

    }
    public void CancelRequest()
    {
        if (currentRequest != null)
        {
            // The flag stops the waiting coroutine from invoking its callback with the disposed
            // request.
            hasCanceled = true;
            currentRequest.Dispose();
            currentRequest = null;
        }
    }

}
