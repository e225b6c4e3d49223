/*
 * Detects a motorised nosepiece and reports its state to NosepieceService. When the fitted reply
 * is exactly "1", Execute marks the nosepiece fitted and finds which filter slot carries one of
 * the two configured nosepiece names, storing that slot in NosepieceStore. It then reports the
 * nosepiece name and its number of positions. Any other fitted reply only marks it not fitted.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System;
using System.Collections.Generic;


namespace GalroVex.Commands
{
    public class NosepieceDetectCommand : CommandBase
    {
        private readonly Settings _settings;

        private readonly NosepieceStore _nosepieceStore;
        private readonly NosepieceService _nosepieceService;
        private readonly FilterStore _filterStore;

        public NosepieceDetectCommand(SDK priorSDK, Settings settings, NosepieceStore nosepieceStore, NosepieceService nosepieceService, FilterStore filterStore)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _nosepieceStore = nosepieceStore;
            _nosepieceService = nosepieceService;
            _filterStore = filterStore;
    }
        string nosepieceFitted = "";
        string nosepieceName = "";
        string sizeOfNosepiece = "";

        public override void Execute(object parameter)
        {
            // Any exception ends Execute through the empty catch. Calls already made to
            // NosepieceService and NosepieceStore stand, and later ones are skipped.
            try
            {

                //search for the nosepiece
                err = _priorSDK.Cmd("controller.nosepiece.fitted.get ", ref nosepieceFitted);
                if (nosepieceFitted == "1")
                {
                    _nosepieceService.NosepieceFitted(true);

                    //list of motorised nosepiece options
                    List<string> nosepieceNameList = new List<string>();
                    nosepieceNameList.Add(_settings.NosepieceName1);
                    nosepieceNameList.Add(_settings.NosepieceName2);
                    //Current list of filter names
                    List<string> filterNameList = new List<string>();
                    filterNameList.Add(_filterStore.CurrentFilter1Name);
                    filterNameList.Add(_filterStore.CurrentFilter2Name);
                    filterNameList.Add(_filterStore.CurrentFilter3Name);
                    filterNameList.Add(_filterStore.CurrentFilter4Name);
                    filterNameList.Add(_filterStore.CurrentFilter5Name);
                    filterNameList.Add(_filterStore.CurrentFilter6Name);

                    //what filter number is that name and assign that as current nosepiece filter
                    int filterNumber = 1;
                    bool match = false;
                    foreach(var filter in filterNameList)
                    {
                        foreach(var nosepiece in nosepieceNameList)
                        {
                            // String == compares by value and treats two nulls as equal.
                            if(filter == nosepiece)
                            {
                                _nosepieceStore.CurrentNosepieceFilterNumber = filterNumber;
                                match = true;
                                break;
                            }
                        }
                        if(match == true)
                        {
                            break;
                        }
                        filterNumber += 1;
                    }

                    err = _priorSDK.Cmd("controller.nosepiece.name.get ", ref nosepieceName);

                    if (nosepieceName != "")
                    {
                        _nosepieceService.NosepieceName(nosepieceName);
                    }
                    else
                    {
                        _nosepieceService.NosepieceName("Name Unknown");
                    }

                    err = _priorSDK.Cmd("controller.nosepiece.no-of-positions.get ", ref sizeOfNosepiece);
                    // An empty reply reports 0 positions. A non-numeric reply throws in
                    // Int32.Parse, and the empty catch ends Execute after the name has already
                    // been reported.
                    if (sizeOfNosepiece != "")
                    {
                        _nosepieceService.SizeOfNosepiece(Int32.Parse(sizeOfNosepiece));
                    }
                    else
                    {
                        _nosepieceService.SizeOfNosepiece(0);
                    }

                }
                else
                {
                    _nosepieceService.NosepieceFitted(false);
                }

            }
            catch
            {

            }
        }
    }

}
