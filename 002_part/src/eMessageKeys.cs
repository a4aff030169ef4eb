/*
 * Keys of a network message: header is 0, payload 1 and token 2; qty equals 3.
 */
using UnityEngine;

public enum eMessageKeys
{
	header = 0,
	payload,
	token,
	qty
}
