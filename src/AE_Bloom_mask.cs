/*
 * Passes the rendered camera image through the assigned material, copying it unchanged when none
 * is set.
 */
using UnityEngine;

public class AE_Bloom_mask : MonoBehaviour {

  public Material m_bloom_mask;

  void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
  {
    if (!m_bloom_mask)
      Graphics.Blit(sourceTexture, destTexture);
    else
      Graphics.Blit(sourceTexture, destTexture, m_bloom_mask);
  }
}
