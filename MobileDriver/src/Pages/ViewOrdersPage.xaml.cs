using System;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewOrdersPage : BaseContentPage
    {
        public ViewOrdersPage(DateTime deliveryDate)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // The orders of this delivery date are listed; rows bind to OrderItemViewModel.
            BindingContext = new ViewOrdersViewModel(deliveryDate);
            // Zero padding lets rows span the full width.
            Padding = new Thickness(0, 0, 0, 0);
        }
    }
}
