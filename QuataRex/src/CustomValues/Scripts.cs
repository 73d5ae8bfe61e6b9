namespace QuataRex.CustomValues {

	/// <summary>
	/// The types of objects available to control using script
	/// </summary>
	public enum Scripts {
		/// <summary>
		/// Normal
		/// </summary>
		None,
		/// <summary>
		/// Normal Movies
		/// </summary>
		Play, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		Stop, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		GotoAndPlay, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		GotoAndStop, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		PlayClip, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		PlayLoop, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		PlayThenLoop, 
		/// <summary>
		/// Normal Movies
		/// </summary>
		Pause,
		/// <summary>
		/// Normal Movies
		/// </summary>
		Resume, 
		/// <summary>
		/// Normal Website
		/// </summary>
		GetEMail,
		/// <summary>
		/// Normal Website
		/// </summary>
		GetQueryString, 
		/// <summary>
		/// Normal Website
		/// </summary>
		GetUrl, 
		/// <summary>
		/// Normal Website
		/// </summary>
		GetTopUrl, 
		/// <summary>
		/// Normal Website
		/// </summary>
		GetNewUrl, 
		/// <summary>
		/// Normal Website
		/// </summary>
		GetFrameUrl, 
		/// <summary>
		/// Normal YouTube
		/// </summary>
		OpenYouTube, 
		/// <summary>
		/// Normal YouTube
		/// </summary>
		CloseYouTube,
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundStop, 
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundPause, 
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundPlay, 
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundResume, 
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundGetDuration, 
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundGetPosition,
		/// <summary>
		/// Normal Sound
		/// </summary>
		SoundSetPosition, 
		/// <summary>
		/// Normal Sound.
		/// </summary>
		SoundSetVolume, 
		/// <summary>
		/// Normal Sound. 
		/// </summary>
		SoundGetVolume, 
		/// <summary>
		/// Normal Web
		/// </summary>
		OpenPage, 
		/// <summary>
		/// Normal Vimeo
		/// </summary>
		OpenVimeo, 
		/// <summary>
		/// Normal Vimeo
		/// </summary>
		CloseVimeo,
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		OpenImageViewerIndex, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		OpenImageViewerImage, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerSetIndex, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerSetImage, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerGetIndex,
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerGetImage, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerPlay, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerStop,
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerNext, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerPrevious, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerFirst, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerLast,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneIndex,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneName,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneIndexAndPlay,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneNameAndPlay,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneIndexAndStop,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		GotoSceneNameAndStop, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneFirst, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneLast, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneNext, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneGetLength, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneGetName,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		SceneGetIndex,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ScenePrevious, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		OpenImageSequenceIndex, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		OpenImageSequenceImage, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceSetIndex, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceSetImage, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceGetIndex,
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceGetImage, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequencePlay, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceStop,
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceNext, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequencePrevious, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceFirst, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceLast,
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceSetSpeed,
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceGetSpeed,
		/// <summary>
		/// Normal Text Editor
		/// </summary>
		TextBoxSet, 
		/// <summary>
		/// Normal Text Editor
		/// </summary>
		TextBoxGet, 
		/// <summary>
		/// Normal Text Editor
		/// </summary>
		TextBoxSetFontSize, 
		/// <summary>
		/// Normal Text Editor
		/// </summary>
		TextBoxGetFontSize, 
		/// <summary>
		/// Normal HTML Link
		/// </summary>
		LinkSet, 
		/// <summary>
		/// Normal HTML Link
		/// </summary>
		LinkGet, 
		/// <summary>
		/// Normal HTML Link
		/// </summary>
		LinkSetFontSize, 
		/// <summary>
		/// Normal HTML Link
		/// </summary>
		LinkGetFontSize,
		/// <summary>
		/// Normal Toggle Button
		/// </summary>
		ToggleButtonPress, 
		/// <summary>
		/// Normal Toggle Button
		/// </summary>
		ToggleButtonRelease,
		/// <summary>
		/// Normal Toggle Button
		/// </summary>
		ToggleButtonToggle, 
		/// <summary>
		/// Normal Toggle Button
		/// </summary>
		ToggleButtonPressed, 
		/// <summary>
		/// Normal Engine
		/// </summary>
		Fullscreen,
		/// <summary>
		/// Normal Engine
		/// </summary>
		FullscreenToggle,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		Debug,
		/// <summary>
		///Advanced Timeline 
		/// </summary>
		GetTime, 
		/// <summary>
		/// Advanced Timeline
		/// </summary>
		SetTime, 
		/// <summary>
		/// Advanced Timeline 
		/// </summary>
		GetFrame, 
		/// <summary>
		/// Advanced Timeline
		/// </summary>
		SetFrame, 
		/// <summary>
		/// Advanced Scene
		/// </summary>
		GetSceneIndex,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		GetSceneName,
		/// <summary>
		/// Normal Web
		/// </summary>
		ClosePage, 
		/// <summary>
		/// Normal Input
		/// </summary>
		InputSet, 
		/// <summary>
		/// Normal Input
		/// </summary>
		InputGet, 
		/// <summary>
		/// Normal Input
		/// </summary>
		InputSetChecked, 
		/// <summary>
		/// Normal Input
		/// </summary>
		InputGetChecked, 
		/// <summary>
		/// Normal Input
		/// </summary>
		InputFocus, 
		/// <summary>
		/// Normal submit
		/// </summary>
		SubmitGetUrl, 
		/// <summary>
		/// Normal submit
		/// </summary>
		SubmitPostUrl, 
		/// <summary>
		/// Normal Cookie
		/// </summary>
		GetCookie, 
		/// <summary>
		/// Normal Cookie
		/// </summary>
		SetCookie, 
		/// <summary>
		/// Normal Cookie
		/// </summary>
		RemoveCookie,  
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetMovieWidth, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetMovieHeight, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetAvailableWidth, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetAvailableHeight, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetLeft, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetTop, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetWidth, 
		/// <summary>
		/// Normal Alignment
		/// </summary>
		GetHeight,
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerAddUrl, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceAddUrl, 
		/// <summary>
		/// Normal Image Viewer
		/// </summary>
		ImageViewerRemoveUrl, 
		/// <summary>
		/// Normal Image Sequence
		/// </summary>
		ImageSequenceRemoveUrl,
		/// <summary>
		/// Normal Engine.
		/// </summary>
		OpenXML,
		/// <summary>
		/// Advanced XML
		/// </summary>
		OpenXMLUrl,
		/// <summary>
		/// Advanced XML
		/// </summary>
		OpenXMLMethodUrl,
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelinePlay, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineStop, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineGotoAndPlay, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineGotoAndStop, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelinePlayClip, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelinePlayLoop, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelinePlayThenLoop, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineGetTime, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineSetTime, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineGetFrame, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineSetFrame, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelinePause, 
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineResume,
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineGetSpeed,
		/// <summary>
		/// With a clip.
		/// </summary>
		TimelineSetSpeed,
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoCanPlay, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoStop, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoPause, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoPlay, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoResume, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoGetDuration, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoGetPosition,
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoSetPosition, 
		/// <summary>
		/// Advanced Video. 
		/// </summary>
		OpenVideo, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		CloseVideo,
		/// <summary>
		/// Advanced Video.
		/// </summary>
		VideoSetVolume, 
		/// <summary>
		/// Advanced Video
		/// </summary>
		VideoGetVolume,
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLGet, 
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLSet,
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLGetColor, 
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLSetColor, 
		/// <summary>
		/// Advanced Engine
		/// </summary>
		IsMovieTop,
		/// <summary>
		/// Advanced Web Browser
		/// </summary>
		PageExecute,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		IsHippo,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		IsCyratro,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		IsMobile,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		CanAutoPlay,
		/// <summary>
		/// Advanced Image Grid
		/// </summary>
		ImageGridScrollBy,
		/// <summary>
		/// Advanced Image Grid
		/// </summary>
		ImageGridScrollTo,
		/// <summary>
		///Advanced HTML Grid 
		/// </summary>
		ScrollTo,
		/// <summary>
		/// Advanced HTML Grid
		/// </summary>
		ScrollBy,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemDelete,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemDuplicate,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemMoveForward,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemMoveBackward,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemMoveToFront,
		/// <summary>
		/// Advanced Scene
		/// </summary>
		ItemMoveToBack,
		/// <summary>
		/// Advanced All
		/// </summary>
		SetSpeed,
		/// <summary>
		/// Advanced All
		/// </summary>
		GetSpeed,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		TimerStart,
		/// <summary>
		/// Advanced Engine
		/// </summary>
		TimerStop,
		/// <summary>
		/// Advanced Sllider
		/// </summary>
		SliderSet,
		/// <summary>
		/// Advanced Slider
		/// </summary>
		SliderGet,
		/// <summary>
		/// Advanced Canvas
		/// </summary>
		CanvasGet2DContext,
		/// <summary>
		/// Advanced Context
		/// </summary>
		fillStyle,
		/// <summary>
		/// Advanced Context
		/// </summary>
		strokeStyle,
		/// <summary>
		/// Advanced Context
		/// </summary>
		fillRect,
		/// <summary>
		/// Advanced Context
		/// </summary>
		lineWidth,
		/// <summary>
		/// Advanced Context
		/// </summary>
		strokeRect,
		/// <summary>
		/// Advanced Context
		/// </summary>
		clearRect,
		/// <summary>
		/// Advanced Context
		/// </summary>
		beginPath,
		/// <summary>
		/// Advanced Context
		/// </summary>
		moveTo,
		/// <summary>
		/// Advanced Context
		/// </summary>
		lineTo,
		/// <summary>
		/// Advanced Context
		/// </summary>
		closePath,
		/// <summary>
		/// Advanced Context
		/// </summary>
		fill,
		/// <summary>
		/// Advanced Context
		/// </summary>
		stroke,
		/// <summary>
		/// Advanced Context
		/// </summary>
		scale,
		/// <summary>
		/// Advanced Context
		/// </summary>
		rotate,
		/// <summary>
		/// Advanced Context
		/// </summary>
		translate,
		/// <summary>
		/// Advanced Context
		/// </summary>
		transform,
		/// <summary>
		/// Advanced Context
		/// </summary>
		setTransform,
		/// <summary>
		/// Advanced Context
		/// </summary>
		font,
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLSetFontColor,
		/// <summary>
		/// Advanced HTML
		/// </summary>
		HTMLGetFontColor,
		/// <summary>
		/// Advanced scene
		/// </summary>
		SceneGetNameAt,
		/// <summary>
		/// Advanbced HTML
		/// </summary>
		GetElement,
		/// <summary>
		/// These last members continue the canvas context group after GetElement. Their lowercase
		/// names are written exactly as the HTML canvas 2D context method names, so ToString()
		/// gives that exact spelling.
		/// </summary>
		arc,
		/// <summary>
		/// arcTo keeps the canvas spelling and casing; renaming it to match the PascalCase members
		/// would change its ToString() result.
		/// </summary>
		arcTo,
		/// <summary>
		/// isPointInPath is the only member in this context group named as a test rather than a
		/// drawing step; its name matches the canvas method exactly.
		/// </summary>
		isPointInPath,
		/// <summary>
		/// quadraticCurveTo and bezierCurveTo keep the canvas method names letter for letter,
		/// including the lowercase first letter.
		/// </summary>
		quadraticCurveTo,
		/// <summary>
		/// The trailing comma after the last member is allowed in C# and has no effect on any
		/// value; it lets a new command be appended without editing this line.
		/// </summary>
		bezierCurveTo,
	}
}
