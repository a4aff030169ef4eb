/*
 * Handler raised with the sending object and its lightmap shader data.
 */
using UnityEngine;

public delegate void LightMapShaderEventHandler(GameObject sender, ShaderLMDataStructure shaderData);
