/*
 * Declares the operations of a record card. Each CheckX method reports whether a move or edit is
 * allowed, and the matching void method performs it; DoInsert to DoClose form a second set for the
 * edit actions. MoveType names the navigation targets, with Custom for a chosen record.
 */
using System;

namespace Valvovo.ReplicationCore.BaseTypes
{
    public interface IValvovoCard
    {
        bool CheckMoveToFirst();
        bool CheckMoveToNext();
        bool CheckMoveToPrevios();
        bool CheckMoveToEnd();
        void MoveToNext();
        void MoveToPrevios();
        void MoveToFirst();
        void MoveToEnd();
        void NavigateToNumber();
        void NavigateToNumber(MoveType mt);
        void GetCurrentRec(Guid Rec);
        long GetMaxCardNumber();
        bool CheckInsert();
        bool CheckUpdate();
        bool CheckDelete();
        void Insert();
        void Update();
        void Delete();
        void New();
        void Close();
        void DoInsert();
        void DoUpdate();
        void DoDelete();
        void DoNew();
        void DoClose();
    }
    public enum MoveType
    {
        First,End,Previos,Next,Custom
    }
}
