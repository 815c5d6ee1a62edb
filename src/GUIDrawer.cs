/*
 * Draws GUI textures laid out for nativeResolution, scales them to the current screen and reports
 * left clicks on the interactive ones. Awake turns each item's inspector position into a screen
 * Rect once, so the layout does not follow later screen resizes. OnGUI draws decorations with
 * matOff, and draws interactive items with matON while the mouse is over them. Update passes every
 * clicked interactive index to actionScript, which SetActions must fill before the first click.
 */
using UnityEngine;

public class GUIDrawer : MonoBehaviour {

	//separar 1 array de items que solo sean visuales, otro array con los items que responderan al raton
	public Vector2 nativeResolution;
	/// <summary>
	/// Each decoration array is read at the same index i, so the others need at least as many
	/// entries as anchorDecoration.
	/// </summary>
	public Type_Anchor[] anchorDecoration;
	public Vector4[] pixelDecorationPositionTex;
	public Texture[] decorationTextures;
	public bool[] correctDecorationPositionToCenter;
	
	public I_2DAction actionScript;
	public Type_Anchor[] anchorInteractive;
	public Vector4[] pixelInteractivePositionTex;
	public Texture[] interactiveTextures;
	public bool[] correctInteractivePositionToCenter;
	
	public Material matON,matOff;
	
	private Rect newBGRect;
	
	
	private Rect[] decorationRect;
	private Rect[] interactiveRect;
	
	public void SetActions(I_2DAction actions){
		actionScript = actions;
	}
	void Awake(){
		// Height-based scale used on both axes. For example, native height 1080 on a 720-pixel
		// screen gives 0.666.
		float aspectRatioScreen = Screen.height/nativeResolution.y;
		float backgroundWidth = nativeResolution.x * aspectRatioScreen;
		// Background is the design width scaled by the same factor, centred horizontally at full
		// height. Its x is the left edge that center-anchored items measure from.
		newBGRect = new Rect(Screen.width/2f-backgroundWidth/2f,0f,backgroundWidth,Screen.height);
		
		//inicializar item rects
		float multiplierY = Screen.height/nativeResolution.y;
		decorationRect = InitializateRects(multiplierY, aspectRatioScreen, anchorDecoration, pixelDecorationPositionTex, correctDecorationPositionToCenter);
		interactiveRect = InitializateRects(multiplierY, aspectRatioScreen, anchorInteractive, pixelInteractivePositionTex, correctInteractivePositionToCenter);
		
	}
	
	void OnGUI(){
		for (int i=0; i<decorationRect.Length; i++){
			Graphics.DrawTexture(decorationRect[i],decorationTextures[i],matOff);			
		}
		
		for (int i=0; i<interactiveRect.Length; i++){
			if (interactiveRect[i].Contains(GetMouseCorrectedPosition())){
				Graphics.DrawTexture(interactiveRect[i],interactiveTextures[i],matON);			
			}else{
				Graphics.DrawTexture(interactiveRect[i],interactiveTextures[i],matOff);				
			}
		}
	}
	
	void Update(){
		
		if (Input.GetMouseButtonDown(0)){
			for (int i=0; i<interactiveRect.Length; i++){
				if (interactiveRect[i].Contains(GetMouseCorrectedPosition())){
					actionScript.ItemPressed(i);
				}
			}
		}
	}
	
	Vector2 GetMouseCorrectedPosition(){
		// Input.mousePosition starts at the bottom left and GUI rects at the top left, so y is
		// flipped.
		return new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y);
	}
	
	Rect[] InitializateRects(float multiplierY, float aspectRatioScreen, Type_Anchor[] anchorDecoration, Vector4[] pixelDecorationPositionTex, bool[] correctDecorationPositionToCenter){
		Rect[] rectToReturn = new Rect[anchorDecoration.Length];
		for (int i=0; i<anchorDecoration.Length; i++){
			//Encontramos la posicion de inspector de unity con respecto al canvas actual			
			
			//Resolvemos el tamanio
			float rectHPos = pixelDecorationPositionTex[i].w*multiplierY;
			// Width keeps the z:w ratio. For example, a 200x100 entry at factor 0.5 becomes 50
			// high and 100 wide.
			float rectWPos = rectHPos*pixelDecorationPositionTex[i].z/pixelDecorationPositionTex[i].w;
			
			//Resolvemos la posicion dependiendo del anchor
			float correctPositionXtoScreen = 0;
			float correctPositionYtoScreen = 0;
			// center measures x from the background's left edge, right measures x back from the
			// screen's right edge and down measures y up from the bottom. left and up both measure
			// from the top-left corner.
			switch (anchorDecoration[i]){
			case Type_Anchor.center:
				correctPositionXtoScreen = newBGRect.x+pixelDecorationPositionTex[i].x*aspectRatioScreen;
				correctPositionYtoScreen = pixelDecorationPositionTex[i].y*aspectRatioScreen;				
				break;
			case Type_Anchor.left:
				correctPositionXtoScreen = pixelDecorationPositionTex[i].x*aspectRatioScreen;
				correctPositionYtoScreen = pixelDecorationPositionTex[i].y*aspectRatioScreen;			
				break;
			case Type_Anchor.right:
				correctPositionXtoScreen = Screen.width-pixelDecorationPositionTex[i].x*aspectRatioScreen;
				correctPositionYtoScreen = pixelDecorationPositionTex[i].y*aspectRatioScreen;			
				break;
			case Type_Anchor.up:
				correctPositionXtoScreen = pixelDecorationPositionTex[i].x*aspectRatioScreen;
				correctPositionYtoScreen = pixelDecorationPositionTex[i].y*aspectRatioScreen;			
				break;
			case Type_Anchor.down:
				correctPositionXtoScreen = pixelDecorationPositionTex[i].x*aspectRatioScreen;
				correctPositionYtoScreen = Screen.height-pixelDecorationPositionTex[i].y*aspectRatioScreen;			
				break;
			}
			
			//Corregimos la textura con respecto al centro de su definicion
			if (correctDecorationPositionToCenter[i]){
				correctPositionXtoScreen -= rectWPos/2f;
				correctPositionYtoScreen -= rectHPos/2f;
			}
			
			//Devolvemos los valores encontrados por los correspondientes arrays
			rectToReturn[i] = new Rect(correctPositionXtoScreen,correctPositionYtoScreen,rectWPos,rectHPos);
			
		}
		return rectToReturn;
	}
}
