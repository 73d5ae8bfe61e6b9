using System.Collections.Generic;
using QuataRex.Animation;
using QuataRex.AudioVideo;
using QuataRex.Scripting;
using QuataRex.Scripting.Objects;

namespace QuataRex.Controls
{
	/// <summary>
	/// The placed copies of animated library items (timelines, image viewers, GIFs...) a player or
	/// an exporter moves on every tick.
	/// </summary>
	public class AnimatedObjectDetails
	{
		private List<Sprite> MySprites = new List<Sprite>();
		private List<IAnimatedObject> MyItems = new List<IAnimatedObject>();
		private Dictionary<Sprite, int> MyLastSoundFrame = new Dictionary<Sprite, int>();

		public AnimatedObjectDetails()
		{
		}

		/// <summary>Collects every placed animated item of the movie, inside timelines too.</summary>
		public AnimatedObjectDetails(Movie NewMovie)
		{
			if (NewMovie != null) AddHolder(NewMovie, NewMovie.Library, new HashSet<ISceneHolder>());
		}

		private void AddHolder(ISceneHolder Holder, Library Lib, HashSet<ISceneHolder> Done)
		{
			if (Holder == null || Lib == null || !Done.Add(Holder)) return;
			for (int s = 0; s < Holder.SceneCount; s++)
			{
				Scene S = Holder[s];
				for (int l = 0; l < S.LayerCount; l++)
				{
					Layer L = S[l];
					for (int i = 0; i < L.Count; i++)
					{
						ILibraryItem Item = Lib[L[i].ItemName];
						Add(L[i], Item);
						if (Item is Timeline) AddHolder(((Timeline)Item).TimelineData, Lib, Done);
					}
				}
			}
		}

		/// <summary>Number of animated copies held.</summary>
		public int Count
		{
			get { return MySprites.Count; }
		}

		/// <summary>Adds a placed copy when its item is animated.</summary>
		public void Add(Sprite NewSprite, ILibraryItem Item)
		{
			IAnimatedObject Animated = Item as IAnimatedObject;
			if (NewSprite == null || Animated == null) return;
			for (int i = 0; i < MySprites.Count; i++)
				if (MySprites[i] == NewSprite && MyItems[i] == Animated) return;
			// The player shares the editor's library items: a state left from the editor starts afresh.
			if (!MyItems.Contains(Animated)) Animated.Reset();
			MySprites.Add(NewSprite);
			MyItems.Add(Animated);
			Animated.AddState(NewSprite);
		}

		/// <summary>Drops a placed copy.</summary>
		public void Remove(Sprite OldSprite, ILibraryItem Item)
		{
			for (int i = MySprites.Count - 1; i >= 0; i--)
				if (MySprites[i] == OldSprite && (Item == null || MyItems[i] == Item as IAnimatedObject))
				{
					MySprites.RemoveAt(i);
					MyItems.RemoveAt(i);
				}
			MyLastSoundFrame.Remove(OldSprite);
		}

		/// <summary>Moves every copy on by TimeChange.</summary>
		public void Update(double TimeChange, double MovieSpeed)
		{
			for (int i = 0; i < MySprites.Count; i++) MyItems[i].Update(MySprites[i], TimeChange, MovieSpeed);
		}

		/// <summary>Puts every item back to its start.</summary>
		public void Reset()
		{
			HashSet<IAnimatedObject> Done = new HashSet<IAnimatedObject>();
			for (int i = 0; i < MyItems.Count; i++)
				if (Done.Add(MyItems[i])) MyItems[i].Reset();
			MyLastSoundFrame.Clear();
		}

		/// <summary>
		/// Plays the sounds of the frame each timeline copy has reached and runs its frame script,
		/// keyed like the player's: timeline name + "_" + scene + "_" + frame.
		/// </summary>
		public void PlayTimelineSounds(Engine NewEngine, Dictionary<string, AudioPlayer> Sounds, Dictionary<string, FunctionObject> FrameFunctions)
		{
			for (int i = 0; i < MySprites.Count; i++)
			{
				Timeline T = MyItems[i] as Timeline;
				if (T == null) continue;
				Sprite S = MySprites[i];
				int Frame = (int)T.GetIdDetails(S).Frame;
				int Last;
				if (MyLastSoundFrame.TryGetValue(S, out Last) && Last == Frame) continue;
				MyLastSoundFrame[S] = Frame;
				TimelineData Data = T.TimelineData;
				Scene Current = Data.CurrentScene;
				if (Current == null) continue;
				Current.PlaySounds(Frame, Sounds);
				if (NewEngine == null || FrameFunctions == null) continue;
				int SceneIndex = 0;
				for (int s = 0; s < Data.SceneCount; s++)
					if (Data[s] == Current) SceneIndex = s;
				string Id = S.ItemName + "_" + SceneIndex + "_" + Frame;
				FunctionObject F;
				if (FrameFunctions.TryGetValue(Id, out F) && F != null)
					NewEngine.RunFunction(F, null, new StringObject(S.ParentScriptId + S.ScriptId, NewEngine));
			}
		}
	}
}
