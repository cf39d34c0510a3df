/*
 * Empty sealed subclass of AmplifyColorBase, registered as an image effect that also runs in the
 * editor.
 */
using UnityEngine;
[ExecuteInEditMode]
[AddComponentMenu( "Image Effects/Amplify Color" )]
[ImageEffectTransformsToLDR]
public sealed class AmplifyColorEffect : AmplifyColorBase
{
}
