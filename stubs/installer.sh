#!/bin/sh
# Stand-in for the update installer, outside code that is not to be had.
echo "A10010 stand-in installer: nothing to install."
