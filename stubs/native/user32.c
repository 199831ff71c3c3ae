/* Stand-in for User32.dll's ShowWindow under Mono. The handle is a Windows Forms window of this
   process, so it is shown or hidden through Mono's embedding API:
   Control.FromHandle(hWnd).Visible = (nCmdShow != SW_HIDE). */
extern void *mono_image_loaded(const char *name);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);

int ShowWindow(void *hWnd, short nCmdShow)
{
    void *klass = mono_class_from_name(mono_image_loaded("System.Windows.Forms"), "System.Windows.Forms", "Control");
    void *args[1] = { &hWnd };
    void *control = mono_runtime_invoke(mono_class_get_method_from_name(klass, "FromHandle", 1), 0, args, 0);
    unsigned char visible = nCmdShow != 0;

    if (control == 0)
        return 0;
    args[0] = &visible;
    mono_runtime_invoke(mono_class_get_method_from_name(klass, "set_Visible", 1), control, args, 0);
    return 0;
}
