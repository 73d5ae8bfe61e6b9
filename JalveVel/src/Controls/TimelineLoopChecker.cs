/*
 * Decides whether timeline TA may be placed inside the timeline that owns Holder without nesting a
 * timeline inside itself. AllowAddTimeline refuses TA when TA is the owner itself, or when the
 * owner can be reached from TA's nested timelines. FindSubTimelines collects these through the
 * current scene of each timeline. FindChains then walks every scene of the movie and its nested
 * timelines with a back-link chain. It reports true when some copy of TA already has an ancestor
 * that TA also contains.
 */
using System;
using System.Collections.Generic;
using QuataRex.Animation;

namespace JalveVel.Controls
{
  class TimelineLoopChecker
  {
    /// <summary>
    /// Adding timeline X into X itself is refused at once.
    /// </summary>
    public static bool AllowAddTimeline(Movie MyMovie , Timeline TA, TimelineData Holder)
    {
      // Has to be not our timeline
      Timeline mBase = Holder.ParentTimeline;
      if (TA == mBase)
      {
        return false;
      }

      // Has to not have any Timelines that use our timeline
      Dictionary<Timeline, bool> MyTimelines = new Dictionary<Timeline, bool>();
      // The collected set includes TA itself, so a copy of TA nested under another TA also counts
      // as a cross chain.
      FindSubTimelines(MyMovie, TA, MyTimelines);
      Dictionary<Timeline, bool>.Enumerator mResult = MyTimelines.GetEnumerator();
      List<Timeline> mTimelines = new List<Timeline>();
      while (mResult.MoveNext())
      {
        // If the owner is among TA's nested timelines, placing TA in it would make the owner
        // contain itself.
        if (mResult.Current.Key == mBase)
        {
          return false;
        }
        mTimelines.Add(mResult.Current.Key);
      }

      // Will result in no cross chains
      return !FindChains(MyMovie, TA , MyMovie , null , mTimelines);
    }

    /// <summary>
    /// Each timeline sprite extends the chain with a new link to its parent's link, with null at
    /// movie level. When the sprite is TA, the walk checks TA's ancestors only, starting from the
    /// link above it. For example, with Y holding TA and TA holding Y, finding TA under Y meets Y
    /// in the list and returns true.
    /// </summary>
    static bool FindChains(Movie MyMovie, Timeline TA, ISceneHolder Holder, TimelineBackLink BackLink, List<Timeline> MySubTimelines)
    {
      for (int h = 0; h < Holder.SceneCount; h++)
      {
        Scene mScene = Holder[h];
        for (int l = 0; l < mScene.LayerCount; l++)
        {
          for (int i = 0; i < mScene[l].Count; i++)
          {
            Sprite mSprite = mScene[l][i];
            ILibraryItem mLibItem = MyMovie.Library[mSprite.ItemName];
            if (mLibItem != null && mLibItem.Type == LibraryItemTypes.Timeline)
            {
              Timeline mTimeLine = (Timeline)mLibItem;
              TimelineBackLink mBackLink = new TimelineBackLink(mTimeLine, BackLink);
              if (mTimeLine == TA)
              {
                TimelineBackLink mCurrentLink = mBackLink.BackLink;
                while (mCurrentLink != null)
                {
                  for (int j = 0; j < MySubTimelines.Count; j++)
                  {
                    if (MySubTimelines[j] == mCurrentLink.TimeLine)
                    {
                      return true;
                    }
                  }
                  mCurrentLink = mCurrentLink.BackLink;
                }
              }
              if (FindChains(MyMovie, TA, mTimeLine.TimelineData, mBackLink, MySubTimelines))
              {
                return true;
              }
            }
          }
        }
      }
      return false;
    }

    static void FindSubTimelines(Movie MyMovie, Timeline TA, Dictionary<Timeline, bool> MyTimelines)
    {
      if (!MyTimelines.ContainsKey(TA))
      {
        MyTimelines.Add(TA, true);
      }
      // Only the current scene is searched here, while FindChains walks every scene.
      Scene mScene = TA.TimelineData.CurrentScene;
      if (mScene != null)
      {
        for (int l = 0; l < mScene.LayerCount; l++)
        {
          for (int i = 0; i < mScene[l].Count; i++)
          {
            Sprite mSprite = mScene[l][i];
            ILibraryItem mLibItem = MyMovie.Library[mSprite.ItemName];
            if (mLibItem != null)
            {
              if (mLibItem.Type == LibraryItemTypes.Timeline)
              {
                FindSubTimelines(MyMovie, (Timeline)mLibItem, MyTimelines);
              }
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// One step of the containment path: a timeline and the link of the timeline holding it, ending
  /// in null at movie level.
  /// </summary>
  class TimelineBackLink
  {
    public QuataRex.Animation.Timeline TimeLine;
    public TimelineBackLink BackLink;

    public TimelineBackLink(QuataRex.Animation.Timeline NewTimeline, TimelineBackLink NewBackLink)
    {
      TimeLine = NewTimeline;
      BackLink = NewBackLink;
    }
  }
}
