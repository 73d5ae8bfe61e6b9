using System;
using JalveVel.Controls;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Edits the scenes of a movie: order, names, copies and removal in the scene list viewer, and
	/// Add for a new empty scene. The caller takes SceneList back after OK.
	/// </summary>
	internal class SceneListForm : HCForm
	{
		static SceneListForm MyForm;
		ISceneHolder MyMovie;
		ScrollControl MyScroll = new ScrollControl(false);
		SceneListViewer MyViewer = new SceneListViewer();

		public static SceneListForm Create(ISceneHolder NewMovie, SceneList NewList)
		{
			if (MyForm == null)
			{
				MyForm = new SceneListForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetList(NewMovie, NewList);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public SceneListForm() : base(true, false)
		{
			Rendering = false;
			Text = Lang.Get("Scenes");
			Icon = ImageManager.GetIconFromImage(Icons.Scenes);
			Controls.Add(MyScroll);
			MyScroll.Control = MyViewer;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			AddDialogButton(DialogButtonTypes.Add);
			SetInnerSize(new HCSize(Math.Max(300, GetMinDialogButtonWidth()), 300));
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>The current scene starts as the chosen one.</summary>
		void SetList(ISceneHolder NewMovie, SceneList NewList)
		{
			Rendering = false;
			MyMovie = NewMovie;
			for (int i = 0; i < NewList.Count; i++)
				NewList[i].Chosen = NewList[i] == NewMovie.CurrentScene;
			MyViewer.SceneList = NewList;
			if (NewMovie.CurrentScene != null)
				MyViewer.SelectObject(NewMovie.CurrentScene);
			CenterParent();
			LoadMax(true);
			Rendering = true;
		}

		/// <summary>A new scene is named "Scene n" with the first n no scene in the list uses.</summary>
		public override void OnDialogButton(string Id)
		{
			if (Id != DialogButtonTypes.Add.ToString())
				return;
			SceneList List = MyViewer.SceneList;
			Scene NewScene = new Scene(MyMovie);
			int n = List.Count;
			bool Used;
			do
			{
				n++;
				NewScene.Name = Lang.Get("Scene") + " " + n;
				Used = false;
				for (int i = 0; i < List.Count; i++)
					if (List.GetTempName(List[i]) == NewScene.Name)
						Used = true;
			} while (Used);
			for (int i = 0; i < List.Count; i++)
				List[i].Chosen = false;
			NewScene.Chosen = true;
			MyViewer.Add(NewScene);
			QuataRex.LocalChange.Saved = false;
		}

		/// <summary>The edited scene list.</summary>
		public SceneList SceneList
		{
			get { return MyViewer.SceneList; }
		}

		void Art_OnInterfaceSizeChanged()
		{
			OnResize(null);
		}

		protected override void Dispose(bool disposing)
		{
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			MyScroll.Bounds = new HCRectangle(R.Left, R.Top, R.Width, R.Height - ArtTools.DialogGap);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
