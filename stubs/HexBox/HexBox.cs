namespace Be.Windows.Forms { }
