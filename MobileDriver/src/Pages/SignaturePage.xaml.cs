/*
 * Shows a signature pad bound to a view model built from the id and menu action; on button click
 * it checks whether the pad is blank, exports the drawing as a PNG and passes the stream to the
 * save command.
 */
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using SignaturePad.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignaturePage : BaseContentPage
    {
        private readonly SignatureViewModel _viewModel;

        public SignaturePage(int id, string menuAction = "")
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            _viewModel = new SignatureViewModel(id, menuAction);

            this.BindingContext = _viewModel;
        }

        async void ButtonClick(object sender, EventArgs e)
        {
            var view = ((SignaturePadView)Content.FindByName("signaturePad"));
            
            // Validate gets the pad's blank state, and no image is exported when it returns false.
            if (_viewModel.Validate(view.IsBlank))
            {
                // The image has black strokes on a white background, and a null stream means
                // nothing is saved.
                var image = await view.GetImageStreamAsync(SignatureImageFormat.Png, Color.Black, Color.White, true, true);
                if (image != null)
                {
                    _viewModel.SaveCommand.Execute(image);
                }
            }
        }
    }
}
